/*
 * Has the local character set a screen on the first enemy during guided training. In the in-use
 * ball state, coming within 3 units of the enemy posts a long W key-down and moves the guide to
 * step 3, and moving back out re-arms it. In any ball state, the first time the enemy enters its
 * collision state, the guide goes to step 4 and then to step 7. Init must run first to pick the
 * enemy.
 */
using UnityEngine;
using Cmd;

namespace SimpleAI
{
    public class ShieldAI : BaseAI
    {
        private Character ME;
        private Character enemy;

        private bool canPress_W = true;

        bool HasSend;
        public ShieldAI()
            : base()
        {
        }
        void SetCanPress_W()
        {
        }

        public override void ResetState()
        {
            base.ResetState();
            canPress_W = true;
            HasSend = false;
            // Drops the pending 20 second W press so it does not outlast the reset.
            ClearSpecKeyDownEvent(KeyCodeType.KEYCODE_W);
        }

        public override void Init()
        {
            base.Init();
            selfType = AIType.SHIELD;

            // With no enemies, enemy stays null, so every GenEvents call logs an error and
            // returns.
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
                float distance = AIUtil.GetDistanceXZ(ME.mVecPos, enemy.mVecPos);
                // Example: a distance of 2.5 triggers W once. Drifting to 3 or more re-arms it, so
                // coming back within 3 presses W again.
                if (distance<3)
                {
                    if (canPress_W)
                    {
                        canPress_W = false;

                        //刷新挂机引导步骤
                        if (guide != null && guide.UpdateTrainStep != null)
                            guide.UpdateTrainStep.call(3);

                        PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_W, 20f, SetCanPress_W, false));

                        //固定下蹲方向
                        if (guide != null && guide.UpdateJoystickDir != null) guide.UpdateJoystickDir.call(0);
                    }
                }
                else
                {
                    canPress_W = true;
                }
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
            {

            }

            // HasSend limits the step 4 and step 7 pair to one send per reset, however long the
            // collision state lasts.
            if (enemy.mCurState == CHARACTER_STATE.STATE_COLLISION && !HasSend)
            {
                HasSend = true;

                if (guide != null && guide.UpdateTrainStep != null)
                    guide.UpdateTrainStep.call(4);

                //撞击后回到待机状态
                if (guide != null && guide.UpdateTrainStep != null)
                    guide.UpdateTrainStep.call(7);
            }
        }
    }
}
