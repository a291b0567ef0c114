/*
 * Trains the local character to stay on the first enemy. In the in-use ball state, if the
 * character lacks the ball, it clears its movement and posts a 20 second W key-down once. If it
 * has the ball, it sends guide steps 4 and 7 once without pressing a key. In any ball state, the
 * enemy's first collision also sends steps 4 and 7. Each path has its own latch, reset only by
 * ResetState, so the 4-then-7 pair can be sent by both paths in one round. Init picks the enemy
 * and must come first.
 */
using UnityEngine;
using Cmd;

namespace SimpleAI
{
    public class StickOtherAI : BaseAI
    {
        private Character ME;
        private Character enemy;

        private bool canPress_W = true;       
        private bool enemyfail;

        /// <summary>
        /// No D key is ever posted. This latch only gates the guide steps sent while the character
        /// holds the ball.
        /// </summary>
        private bool canPress_D = true;    //滑铲两种方式一种head里送，一种回防

        public StickOtherAI()
            :base()
        {}

        void SetCanPress_W()
        {
        }

        public override void ResetState()
        {
            base.ResetState();
            canPress_W = true;
            canPress_D = true;
            enemyfail = false;
            // Removing the pending W press keeps a 20 second hold from running past the reset.
            ClearSpecKeyDownEvent(KeyCodeType.KEYCODE_W);
        }

        public override void Init()
        {
            base.Init();
            selfType = AIType.STICKOTHER;

            // With no enemies, enemy stays null and GenEvents logs an error on every call.
            if (charManager.getAllEnemys().Count == 0)
            {
                Debug.Log("当前没有防守对象，状态错误");
                return;
            }
            enemy = charManager.getAllEnemys()[0];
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

            if (enemy == null)
            {
                Debug.LogError("防守对象不存在");
                return;
            }

            if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_PASS)
            {

            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_SHOOT)
            {
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL)
            {
                if (ME.hasBall)
                {
                    if (canPress_D)
                    {
                        canPress_D = false;

                        //刷新挂机引导步骤
                        if (guide != null && guide.UpdateTrainStep != null)
                            guide.UpdateTrainStep.call(4);

                        if (guide != null && guide.UpdateTrainStep != null)
                            guide.UpdateTrainStep.call(7);
                    }
                }
                else
                {
                    if (canPress_W)
                    {
                        // Movement is cleared before W is posted, and W is sent only once per
                        // reset.
                        canPress_W = false;
                        ClearMoveEvent();

                        //刷新挂机引导步骤
                        if (guide != null && guide.UpdateTrainStep != null)
                            guide.UpdateTrainStep.call(3);

                        PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_W, 20f, SetCanPress_W, true));

                        //固定下蹲方向
                        if (guide != null && guide.UpdateJoystickDir != null) guide.UpdateJoystickDir.call(0);
                    }
                }
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
            {

            }

            // enemyfail makes this fire once per reset, even if the collision state persists.
            if (!enemyfail && enemy.mCurState == CHARACTER_STATE.STATE_COLLISION)
            {
                enemyfail = true;

                if (guide != null && guide.UpdateTrainStep != null)
                    guide.UpdateTrainStep.call(4);

                //滑铲后到待机
                if (guide != null && guide.UpdateTrainStep != null)
                    guide.UpdateTrainStep.call(7);
            }
        }
    }
}
