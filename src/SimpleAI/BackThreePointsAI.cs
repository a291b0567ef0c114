/*
 * While the character from GetMyCharacter holds the ball in STATE_USEBALL, this posts the rim-ward
 * direction key whenever it differs from the current move and canChangeDir2 allows it. It posts D
 * once, 0.2 s after the first direction press. HasPlayAction lets only that first press start the
 * timer, so later presses do not delay D. SetCanChangeDir2 re-arms direction presses, and
 * ResetState re-arms every flag.
 */
using UnityEngine;
using Cmd;

namespace SimpleAI
{
    //向筐下撤退
    public class BackThreePointsAI : BaseAI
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
                        // Direction presses repeat while the ball is held, each one waiting for
                        // the previous press's callback to set canChangeDir2 again.
                        if (canChangeDir2)
                        {
                            canChangeDir2 = false;
                            PostKeyDown(new AIKeyDownEvent(_keyCodeType, 1, SetCanChangeDir2, false), true);
                            if (!HasPlayAction)     //这种方式不好, 如果当前帧没有下一帧就可能进不到这里来了，先加个标记吧
                            {
                                HasPlayAction = true;
                                mPressDown = true;
                                mCurrentTime = mLastTime = Time.realtimeSinceStartup;
                            }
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
                // Example: first direction posted at 3.00 s; ticks up to 3.20 s wait, and the next
                // tick past 3.20 s posts D with the PressKey_Down guide step.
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
                        PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 1, SetCanPress_D), false);
                    }
                }
            }
        }

        public BackThreePointsAI()
        {

        }

        Character ME;
        bool canChangeDir2 = true;
        bool canPress_D = true;

        float mCurrentTime;
        float mLastTime;
        bool mPressDown;

        /// <summary>
        /// Latch so that only the first direction press of a reset starts the D timer.
        /// </summary>
        bool HasPlayAction = false;

        public void SetCanChangeDir2()
        {
            canChangeDir2 = true;
        }
        /// <summary>
        /// Callback for the D press: sends PressKey_D only; canPress_D stays false until
        /// ResetState.
        /// </summary>
        void SetCanPress_D()
        {
            if (guide != null && guide.UpdateTrainStep != null)
            {
                guide.UpdateTrainStep.call((int)TrainStepType.PressKey_D);
            }
        }
        public override void ResetState()
        {
            base.ResetState();
            canPress_D = true;
            canChangeDir2 = true;
            HasPlayAction = false;
            mPressDown = false;
        }
        public override void Init()
        {
            base.Init();
            selfType = AIType.BACKTHREEPOINTS;
        }
    }
}
