/*
 * Scripted fake-move demo for the player's character. On the first frame it holds the ball, it
 * posts a direction key toward the basket's position, shows step 1 while posting a D press, and
 * starts a 0.1 s real-time timer. When that timer lapses an S press is posted once. Its callback,
 * SetCanPress_S, reports step 13, then EXITACTION, then joystick direction 0.
 */
using UnityEngine;

namespace SimpleAI
{
    //假动作教学AI，目前不知道玩家AI是上篮还是跳投
    public class FakeActionAI : BaseAI
    {
        Character ME;

        //动作上的事件，需要单独按键按下持续一定时间
        //按键按下时才会触发
        float mCurrentTime;
        float mLastTime;
        /// <summary>
        /// Once true, only ResetState clears it, so the direction and D block runs once per run,
        /// while the timer block keeps being checked.
        /// </summary>
        bool mPressD = false;

        public FakeActionAI()
        {
        }

        /// <summary>
        /// canPress_S and canPress_D limit S and D to one post each per reset.
        /// </summary>
        bool canPress_S = true;
        bool canPress_D = true;
        /// <summary>
        /// Callback of the D press; it does nothing, so canPress_D stays closed.
        /// </summary>
        void SetCanPress_D()
        {
        }

        void SetCanPress_S()
        {
            if (guide != null && guide.UpdateTrainStep != null)
            {
                guide.UpdateTrainStep.call(13);
            }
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
        /// Not reset by ResetState; SetCanChangeDir2 reopens it when the direction event calls
        /// back.
        /// </summary>
        bool canChangeDir2 = true;
        void SetCanChangeDir2()
        {
            canChangeDir2 = true;
        }


        public override void ResetState()
        {
            base.ResetState();
            canPress_D = true;
            canPress_S = true;
            mPressD = false;
        }


        public override void Init()
        {
            base.Init();
            selfType = AIType.FAKEACTION;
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
                    if (mPressD == false)
                    {
                        // Aims at the basket's position rather than its rim; if that key is
                        // already the move in flight, nothing is posted.
                        KeyCodeType mKeyCode = AIUtil.GetKeyCodeTypeByPos(ME.mVecPos, Basketery.Instance.GetPosition());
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
                                   mKeyCode, 1f, SetCanChangeDir2, true
                               )
                          );
                            }

                        }


                        if (canPress_D)
                        {
                            canPress_D = false;
                            if (guide != null && guide.UpdateTrainStep != null)
                            {
                                guide.UpdateTrainStep.call(1);
                            }
                            PostKeyDown(
                            new AIKeyDownEvent(
                               KeyCodeType.KEYCODE_D, 1f, SetCanPress_D, true
                            )
                            );
                        }
                        // Set even when no key was posted, so the timer always starts on this
                        // frame.
                        mPressD = true;
                        mCurrentTime = mLastTime = Time.realtimeSinceStartup;
                    }

                }

            }
            else if (BasketBall.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
            {

            }

            if (mPressD)
            {
                mCurrentTime = Time.realtimeSinceStartup;
                if (Mathf.Abs(mCurrentTime - mLastTime) > 0.1f)
                {
                    // Zeroing mLastTime makes later gaps large, so this branch runs on every frame
                    // after; canPress_S keeps S to one post.
                    mCurrentTime = mLastTime = 0;
                    if (canPress_S)
                    {
                        canPress_S = false;
                        PostKeyDown(
                            new AIKeyDownEvent(
                               KeyCodeType.KEYCODE_S, 0.5f, SetCanPress_S, true
                            )
                            );
                    }

                }
            }

        }




    }

}
