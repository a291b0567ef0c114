/*
 * Scripts a back-off dribble for the local character while it holds the ball. On gaining the ball,
 * A is pressed once after any old move input is cleared. During a crossover skill, a direction key
 * toward the rim is posted. During the drive-back skill, a direction key is posted and a 0.5
 * second real-time timer starts. When the timer runs out, the direction latch is re-armed and the
 * guide returns to step 7 with the joystick direction fixed at 0. The crossover and drive-back
 * paths share canChangeDir2, so one latch limits both to one pending key.
 */
using UnityEngine;
using Cmd;

namespace SimpleAI
{
    public class RetreatDribblingAI : BaseAI
    {
        private Character ME;
        private bool canPress_A = true;

        /// <summary>
        /// Cleared when a direction key is posted. It is set back by SetCanChangeDir2, which is
        /// handed over as the key's callback, or by the drive-back timer.
        /// </summary>
        private bool canChangeDir2 = true;//用于 C-B或者D-B 快速换手

        float mCurrentTime;
        float mLastTime;
        bool mPressD;

        public RetreatDribblingAI()
            : base()
        { }

        void SetCanChangeA()
        {
        }
        public void SetCanChangeDir2()
        {
            canChangeDir2 = true;
        }

        public override void ResetState()
        {
            base.ResetState();

            canPress_A = true;
            // Clearing mPressD cancels a running drive-back timer, so its guide steps are not sent
            // after the reset.
            mPressD = false;
        }

        public override void Init()
        {
            base.Init();
            selfType = AIType.RETREATDRIBBLING;
        }
        protected override void GenEvents()
        {
            base.GenEvents();
            if (ME == null)
            {
                ME = charManager.GetMyCharacter();
            }

            if(ME == null)
            {
                return;
            }

            if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_PASS)
            {

            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_SHOOT)               //投篮
            {
                
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL)
            {
                if (charManager.isCharHaveBall(ME.mID))
                {
                    if (canPress_A)
                    {
                        //1防止上次进攻拉下的移动方向触发
                        ClearMoveEvent();

                        // A is pressed only once per round, because canPress_A is set back only in
                        // ResetState.
                        canPress_A = false;
                        PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_A, 1f, SetCanChangeA, true));
                        //刷新挂机引导步骤
                        if (guide != null && guide.UpdateTrainStep != null)
                            guide.UpdateTrainStep.call(9);
                    }

                    //左右手 护球
                    if (ME.mCurStateType == CharSkillTypeEnum.CrossOverChangeLeft || ME.mCurStateType == CharSkillTypeEnum.CrossOverChangeRight)
                    {
                        // The key points from the character toward the rim. If the current move
                        // event already uses that key, nothing is posted and the latch stays
                        // armed.
                        KeyCodeType type = AIUtil.GetKeyCodeTypeByPos(ME.mVecPos, SingletonO<Basketery>.Instance.GetRimPositon());
                        if (KeyMoveEvent != null && type == KeyMoveEvent.KeyCode)
                        { }
                        else
                        {
                            if (canChangeDir2)
                            {
                                canChangeDir2 = false;
                                // The crossover key is pressed for only 0.2 seconds. Its callback
                                // re-arms the latch for the next change of direction.
                                PostKeyDown(new AIKeyDownEvent(type, 0.2f, SetCanChangeDir2, true), true);
                            }
                        }
                    }
                    else if (ME.mCurStateType == CharSkillTypeEnum.DirveInBackVictory)
                    {
                        // With i fixed at 1, the LEFT variant runs. The RIGHT branch differs only
                        // in the direction it passes.
                        int i = 1;
                        if (i == 1)
                        {
                            if (canChangeDir2)
                            {
                                canChangeDir2 = false;
                                KeyCodeType type = AIUtil.GetKeyCodeTypeByVec(ME.mVecPos, SingletonO<Basketery>.Instance.GetRimPositon(),KEYDIR.LEFT);
                                // If the move already matches, no key is posted and no callback is
                                // attached, so only the timer below re-arms canChangeDir2.
                                if(KeyMoveEvent != null && type == KeyMoveEvent.KeyCode)
                                {
                                }
                                else
                                {
                                    PostKeyDown(new AIKeyDownEvent(type, 0.5f, SetCanChangeDir2, true), true);
                                }
                                mPressD = true;
                                // The timer starts whether or not a key was posted.
                                mCurrentTime = mLastTime = Time.realtimeSinceStartup;
                            }
                        }
                        else
                        {
                            if (canChangeDir2)
                            {
                                canChangeDir2 = false;
                                KeyCodeType type = AIUtil.GetKeyCodeTypeByVec(ME.mVecPos, SingletonO<Basketery>.Instance.GetRimPositon(), KEYDIR.RIGHT);
                                if (KeyMoveEvent != null && type == KeyMoveEvent.KeyCode)
                                {
                                }
                                else
                                {
                                    PostKeyDown(new AIKeyDownEvent(type, 0.5f, SetCanChangeDir2, true), true);
                                }
                                mPressD = true;
                                mCurrentTime = mLastTime = Time.realtimeSinceStartup;
                            }
                        }
                    }
                }
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
            {

            }

            if (mPressD)
            {
                mCurrentTime = Time.realtimeSinceStartup;
                // Example: the timer started at 20.0s and this call runs at 20.6s, giving 0.6 >
                // 0.5, so the latch re-arms and the guide steps are sent. realtimeSinceStartup
                // ignores Time.timeScale.
                if (Mathf.Abs(mCurrentTime - mLastTime) > 0.5f)
                {
                    mCurrentTime = mLastTime = 0;
                    mPressD = false;
                    canChangeDir2 = true;
                    //刷新挂机引导步骤
                    if (guide != null && guide.UpdateTrainStep != null)
                        guide.UpdateTrainStep.call(7);

                    //固定下蹲方向
                    if (guide != null && guide.UpdateJoystickDir != null) guide.UpdateJoystickDir.call(0);
                }
            }

        }
    }
}
