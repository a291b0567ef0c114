/*
 * Scripted dribble-back demo for the player's character. Once the character holds the ball it
 * presses A once. Whenever the character is in a crossover state, it posts a direction key from
 * GetKeyCodeTypeByPos toward the rim, with the third argument true. Each new direction key
 * restarts a half-second real-time timer; when it lapses, SetCanPress_D reports EXITACTION and
 * joystick direction 0 to the guide.
 */
using UnityEngine;

namespace SimpleAI
{
    public class DribblingBackAI : BaseAI
    {
        Character ME;

        //动作上的事件，需要单独按键按下持续一定时间
        //按键按下时才会触发
        float mCurrentTime;
        float mLastTime;
        bool mPressD = false;

        /// <summary>
        /// Closed while a direction key is pending; its callback SetCanPressDir2 reopens it.
        /// </summary>
        bool canChangeDir2 = true;

        /// <summary>
        /// Only ResetState reopens it, so A is posted once per run.
        /// </summary>
        bool canPress_A = true;

      

        public DribblingBackAI()
        {
        }

        void SetCanChangeA()
        {
            
        }


        void SetCanPressDir2()
        {
            canChangeDir2 = true;
        }

        /// <summary>
        /// Runs when the half-second timer lapses; it posts no key, only the guide's exit step and
        /// a zero joystick direction.
        /// </summary>
        void SetCanPress_D()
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


        public override void ResetState()
        {
            base.ResetState();


            canPress_A = true;
        }

        public override void Init()
        {
            base.Init();
            selfType = AIType.DRIBBLINGBACK;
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
                                   KeyCodeType.KEYCODE_A, 0.5f, SetCanChangeA, true
                               )
                          );

                        if (guide != null &&  guide.UpdateTrainStep != null)
                        {
                            guide.UpdateTrainStep.call(AITrainStep.Step4_ButtonA);
                        }
                    }


                    //等待进入了假动作的状态了
                    if (ME.mCurStateType == Cmd.CharSkillTypeEnum.CrossOverChangeLeft || ME.mCurStateType == Cmd.CharSkillTypeEnum.CrossOverChangeRight)
                    {
                        KeyCodeType mKeyCode = AIUtil.GetKeyCodeTypeByPos(ME.mVecPos, Basketery.Instance.GetRimPositon(), true);
                        // If the move event in flight already uses this key, nothing is posted and
                        // the timer is not restarted.
                        if (KeyMoveEvent != null && mKeyCode == KeyMoveEvent.KeyCode)
                        {

                        }
                        else
                        {
                            if (canChangeDir2)
                            {
                                canChangeDir2 = false;

                                PostKeyDown(
                                        new AIKeyDownEvent(
                                            mKeyCode, 0.5f, SetCanPressDir2, false
                                        )
                                   );
                                // Because the timer starts here, every new direction key restarts
                                // it; the end sequence waits 0.5 s after the last one.
                                mPressD = true;
                                mCurrentTime = mLastTime = Time.realtimeSinceStartup;
                            }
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
                // Example: key posted at real time 20.0; frames up to 20.5 do nothing, and the
                // first frame after 20.5 ends the demo.
                if (Mathf.Abs(mCurrentTime - mLastTime) > 0.5f)
                {
                    // Clearing mPressD makes the end sequence run once per key.
                    mCurrentTime = mLastTime = 0;
                    mPressD = false;

                    SetCanPress_D();

                }
            }

        }




    }


}
