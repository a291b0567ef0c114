/*
 * While the character from GetMyCharacter holds the ball in STATE_USEBALL, this keeps posting the
 * direction key toward the rim and posts D once, 0.2 s after a direction press. Direction presses
 * are gated by canChangeDir2, which the press callback SetCanChangeDir2 re-arms. Each direction
 * press restarts the timer kept in mCurrentTime and mLastTime. The D callback sends two guide
 * steps, and ResetState re-arms both gates.
 */
using UnityEngine;
using Cmd;

namespace SimpleAI
{
    public class BackTheCicAI : BaseAI
    {
        protected override void GenEvents()
        {
            base.GenEvents();
            if (ME == null)
            {
                ME = charManager.GetMyCharacter();
            }
            if (ME == null) return;
            if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_PASS)
            {
                //do you want  to do with your own hands
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_SHOOT)
            {
                //do you want to do with your own hands
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL)
            {
                if (charManager.isCharHaveBall(ME.mID))
                {
                    //向箐的方向移动
                    KeyCodeType _keyCodeType = AIUtil.GetKeyCodeTypeByPos(ME.mVecPos, SingletonO<Basketery>.Instance.GetRimPositon(), true);
                    //当前已经在向下跑，就没必要重复触发向下跑了
                    if (KeyMoveEvent == null || _keyCodeType != KeyMoveEvent.KeyCode)
                    {
                        // A new direction is posted only after the previous press's callback has
                        // run and set canChangeDir2 back to true.
                        if (canChangeDir2)
                        {
                            canChangeDir2 = false;
                            PostKeyDown(new AIKeyDownEvent(_keyCodeType, 0.5f, SetCanChangeDir2, false), true);
                            mPressDown = true;
                            // Each direction press restarts the 0.2 s timer, so D waits for 0.2 s
                            // after the latest press; once D has fired, later timers end without
                            // posting anything.
                            mCurrentTime = mLastTime = Time.realtimeSinceStartup;
                        }
                    }

                }
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
            {
                //do you what to do with your owen hands
            }
            if (mPressDown)
            {
                mCurrentTime = Time.realtimeSinceStartup;
                // Example: direction posted at 7.00 s; a tick at 7.15 s waits, and one at 7.21 s
                // ends the timer and, the first time only, posts D.
                if (Mathf.Abs(mCurrentTime - mLastTime) > 0.2f)
                {
                    //延迟时间结束，马上停止人的移动
                    mCurrentTime = mLastTime = 0;
                    mPressDown = false;
                    //播放移动动作
                    if (canPress_D)
                    {
                        canPress_D = false;
                        if (guide != null && guide.UpdateTrainStep != null)
                        {
                            guide.UpdateTrainStep.call((int)TrainStepType.PressKey_Down);
                        }
                        PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 1, SetCanPress_D, true), false);
                    }
                }
            }
        }

        public BackTheCicAI()
        {

        }

        Character ME;
        bool canChangeDir2 = true;
        bool canPress_D = true;

        float mCurrentTime;
        float mLastTime;
        bool mPressDown;

        /// <summary>
        /// Public callback passed with each direction press; it allows the next one.
        /// </summary>
        public void SetCanChangeDir2()
        {
            canChangeDir2 = true;
        }

        /// <summary>
        /// Sends PressDown_D and then PressKey_D, in that order; canPress_D stays false.
        /// </summary>
        void SetCanPress_D()
        {
            if (guide != null && guide.UpdateTrainStep != null)
            {
                guide.UpdateTrainStep.call((int)TrainStepType.PressDown_D);
            }
            if (guide != null && guide.UpdateTrainStep != null)
            {
                guide.UpdateTrainStep.call((int)TrainStepType.PressKey_D);
            }
        }
        public override void ResetState()
        {
            base.ResetState();
            canChangeDir2 = true;
            mPressDown = false;
            canPress_D = true;
        }
        public override void Init()
        {
            base.Init();
            selfType = AIType.BACKTHECIC;
        }
    }
}
