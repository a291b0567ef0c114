/*
 * Scripted drive-to-layup demo for the player's character. Once the character holds the ball, A is
 * pressed once. When a crossover state follows, a direction key toward the rim is posted, the
 * guide's joystick is set to 1 and a 0.15 s real-time timer starts. When the timer lapses,
 * SetCanPress_D reports step 1 and posts a D press. That press's callback, SetCanPress_D_Over,
 * reports EXITACTION and sets the joystick back to 0.
 */
using UnityEngine;

namespace SimpleAI
{
    //上篮教学AI，目前不知道玩家AI是上篮还是跳投
    public class DrivingLayUpAI : BaseAI
    {
        Character ME;

        //动作上的事件，需要单独按键按下持续一定时间
        //按键按下时才会触发
        float mCurrentTime;
        float mLastTime;
        bool mPressD = false;

        public DrivingLayUpAI()
        {
        }

        /// <summary>
        /// Set back only by ResetState; SetCanChangeA, the A callback, leaves it alone.
        /// </summary>
        bool canPress_A = true;
        void SetCanChangeA()
        {
           
        }

        void SetCanPress_D_Over()
        {
            if (guide != null && guide.UpdateTrainStep != null)
            {
                guide.UpdateTrainStep.call(AITrainStep.EXITACTION);
            }

            if (guide != null && guide.UpdateJoystickDir != null)
            {
                guide.UpdateJoystickDir.call(0);
            }
        }

        /// <summary>
        /// Called when the timer lapses: shows step 1, then posts D with 2f and SetCanPress_D_Over
        /// as the callback that finishes the demo.
        /// </summary>
        void SetCanPress_D()
        {
            if (guide != null && guide.UpdateTrainStep != null)
            {
                guide.UpdateTrainStep.call(1);
            }
            PostKeyDown(
                new AIKeyDownEvent(
                   KeyCodeType.KEYCODE_D, 2f, SetCanPress_D_Over, true
                )
                );
        }
        /// <summary>
        /// Its callback SetCanChangeDir2 does not reopen it, so the crossover block runs once until
        /// ResetState.
        /// </summary>
        bool canChangeDir2 = true;

        void SetCanChangeDir2()
        {
           
        }

        public override void ResetState()
        {
            base.ResetState();
            canPress_A = true;
            canChangeDir2 = true;
            mPressD = false;
        }

        public override void Init()
        {
            base.Init();
            selfType = AIType.DRIVINGLAYUP;
        }

        protected override void GenEvents()
        {
            base.GenEvents();
            if (ME == null)
            {
                ME = charManager.GetMyCharacter();
            }

            if (ME == null)
            {
                return;
            }

            if (BasketBall.Instance.eBallState == BALL_STATE.STATE_USEBALL_PASS)
            {
                //传球
            }
            else if (BasketBall.Instance.eBallState == BALL_STATE.STATE_USEBALL_SHOOT)
            {

            }
            else if (BasketBall.Instance.eBallState == BALL_STATE.STATE_USEBALL)
            {
                if (charManager.isCharHaveBall(ME.mID))
                {
                    if (canPress_A)
                    {

                        ClearMoveEvent();
               
                        canPress_A = false;

                        PostKeyDown(
                               new AIKeyDownEvent(
                                   KeyCodeType.KEYCODE_A, 1f, SetCanChangeA, false
                               )
                          );

                        if (guide != null && guide.UpdateTrainStep != null)
                        {
                            guide.UpdateTrainStep.call(AITrainStep.Step4_ButtonA);
                        }

                    }


                    //等待进入了假动作的状态了


                    if (ME.mCurStateType == Cmd.CharSkillTypeEnum.CrossOverChangeLeft || ME.mCurStateType == Cmd.CharSkillTypeEnum.CrossOverChangeRight)
                    {
                        if (canChangeDir2)
                        {
                            canChangeDir2 = false;
                            KeyCodeType mKeyCode = AIUtil.GetKeyCodeTypeByPos(ME.mVecPos, Basketery.Instance.GetRimPositon());
                            // If the move already in flight has the same key, nothing is posted,
                            // but the joystick is still updated and the timer still starts.
                            if (KeyMoveEvent != null && mKeyCode == KeyMoveEvent.KeyCode)
                            {

                            }
                            else
                            {
                                PostKeyDown(
                                new AIKeyDownEvent(
                                   mKeyCode, 2f, SetCanChangeDir2, true
                               )
                          );      
                            }
                            

                            if (guide != null && guide.UpdateJoystickDir != null)
                            {
                                guide.UpdateJoystickDir.call(1);
                            }

                            // Because the timer is armed inside the once-only block, the D
                            // sequence also fires once per reset.
                            mPressD = true;

                            mCurrentTime = mLastTime = Time.realtimeSinceStartup;
                        }
                     }


                }

            }
            else if (BasketBall.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
            {

            }

            if (mPressD)
            {
                mCurrentTime = Time.realtimeSinceStartup;
                // Example: armed at 30.00 s real time; the first frame after 30.15 s calls
                // SetCanPress_D, and the cleared flag stops repeats.
                if (Mathf.Abs(mCurrentTime - mLastTime) > 0.15f)
                {
                    mCurrentTime = mLastTime = 0;
                    mPressD = false;

                    SetCanPress_D();

                }
            }

        }




    }

}
