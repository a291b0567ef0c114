/*
 * Scripts a dribble break-through for the local character. On gaining the ball, it clears old move
 * input and posts a short A press with guide step 9. Then, while a crossover skill is active, it
 * posts a 1.3 second direction key toward the rim with guide step 15. That key's callback,
 * SetCanPress_D, sends guide step 7, fixes the joystick direction at 0 and returns the character
 * to standing. Both latches are re-armed only by ResetState, so each action happens once per
 * round.
 */
using UnityEngine;
using Cmd;

namespace SimpleAI
{
    public class SuperDribblingBreakThroughAI : BaseAI
    {
        private Character ME;
        private bool canPress_A = true;

        /// <summary>
        /// Once cleared during a crossover, only ResetState sets it back, so at most one direction
        /// key is sent per round.
        /// </summary>
        private bool canChangeDir2 = true;//用于 C-B或者D-B 快速换手
        public SuperDribblingBreakThroughAI()
            : base()
        {
            
        }

        void SetCanChangeA()
        {
        }

        /// <summary>
        /// Looks the character up again instead of using the cached ME, and skips the standing
        /// reset if no character is found.
        /// </summary>
        void SetCanPress_D()
        {
            //变向后到待机
            if (guide != null && guide.UpdateTrainStep != null)
                guide.UpdateTrainStep.call(7);

            //固定下蹲方向
            if (guide != null && guide.UpdateJoystickDir != null) guide.UpdateJoystickDir.call(0);

            Character ME=charManager.GetMyCharacter();
            if (ME != null)
            {
                ME.revToStandState();
            }
            
        }

        public override void ResetState()
        {
            base.ResetState();
            canPress_A = true;
            canChangeDir2 = true;
        }

        public override void Init()
        {
            base.Init();
            selfType = AIType.SUPERDRIBBLINGBREAKTHROUGH;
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
                        canPress_A = false;
                        // A is held for 0.5 seconds, and canPress_A keeps it to once per reset.
                        PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_A, 0.5f, SetCanChangeA, true));
                        //刷新挂机引导步骤
                        if (guide != null && guide.UpdateTrainStep != null)
                            guide.UpdateTrainStep.call(9);
                    }

                    //左右手 护球
                    if (ME.mCurStateType == CharSkillTypeEnum.CrossOverChangeLeft || ME.mCurStateType == CharSkillTypeEnum.CrossOverChangeRight)
                    {
                        // With i fixed at 1, the LEFT direction is used. The other branch differs
                        // only in passing RIGHT, and it sends no guide step.
                        int i = 1;
                        if (i == 1)
                        {
                            //动作的最后阶段再按
                            if (canChangeDir2)
                            {
                                canChangeDir2 = false;
                                if (guide != null && guide.UpdateTrainStep != null)
                                    guide.UpdateTrainStep.call(15);

                                KeyCodeType type = AIUtil.GetKeyCodeTypeByVec(ME.mVecPos, SingletonO<Basketery>.Instance.GetRimPositon(), KEYDIR.LEFT);
                                // If the current move event already uses this key, nothing is
                                // posted and SetCanPress_D is not attached. In that case the latch
                                // stays cleared and no standing reset comes from this path.
                                if (KeyMoveEvent != null && type == KeyMoveEvent.KeyCode)
                                { }
                                else
                                {
                                    PostKeyDown(new AIKeyDownEvent(type, 1.3f, SetCanPress_D, true), true);
                                }
                            }
                        }
                        else
                        {
                            if (canChangeDir2)
                            {
                                canChangeDir2 = false;
                                KeyCodeType type = AIUtil.GetKeyCodeTypeByVec(ME.mVecPos, SingletonO<Basketery>.Instance.GetRimPositon(), KEYDIR.RIGHT);
                                if (KeyMoveEvent != null && type == KeyMoveEvent.KeyCode)
                                { }
                                else
                                {
                                    PostKeyDown(new AIKeyDownEvent(type, 1.3f, SetCanPress_D, true), true);
                                }
                            }
                        }
                    }
                }
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
            {

            }
        }
    }
}
