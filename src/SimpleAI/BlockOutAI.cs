/*
 * Reacts to the ball state for the character from GetMyCharacter, as long as an enemy was picked
 * in Init. During a shot it posts W with the Looking_At_Basket step. Once the ball is loose, it
 * sends a guide step chosen from the ball's vertical speed and height. Init must run before
 * GenEvents, because only Init sets enemy; without it every tick logs an error and returns.
 */
using UnityEngine;
using Cmd;

namespace SimpleAI
{
    public class BlockOutAI : BaseAI
    {

        protected override void GenEvents()
        {
            base.GenEvents();
            if (ME == null)
            {
                ME = charManager.GetMyCharacter();
            }
            if (ME == null) return;
            if (enemy == null)
            {
                Debug.LogError("防守对象不存在");
                return;
            }

            if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_PASS)
            {
                //do nothing
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_SHOOT)
            {
                // The W callback SetCanPress_W sets canPress_W back to true, so W can be posted
                // again while the shot state lasts, one press at a time.
                if (canPress_W)
                {
                    canPress_W = false;
                    //对方持球不动
                    if (guide != null && guide.UpdateTrainStep != null)
                    {
                        guide.UpdateTrainStep.call((int)TrainStepType.Looking_At_Basket );
                    }
                    PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_W, 1, SetCanPress_W, false), false);
                }
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL)
            {
                //do nothing
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
            {
                // No latch here, so the step is sent again on every tick. Example: a falling ball
                // at y 1.5 gives BlockOccupation and one at y 2.4 gives Looking_At_Basket; a
                // vertical speed of exactly 0 gives BlockOccupation, and a rising ball sends
                // nothing.
                if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL && SingletonO<BasketBall>.Instance.mBallSpeed_Y < 0)
                {
                    //提示小于一个篮板高度的遮盖动作
                    if (SingletonO<BasketBall>.Instance.GetPos().y < 1.8f)
                    {
                        if (guide != null && guide.UpdateTrainStep != null)
                        {
                            guide.UpdateTrainStep.call((int)TrainStepType.BlockOccupation);
                        }
                    }
                    else   //提示举手盖帽
                    {
                        if (guide != null && guide.UpdateTrainStep != null)
                        {
                            guide.UpdateTrainStep.call((int)TrainStepType.Looking_At_Basket );
                        }
                    }
                }
                else if (SingletonO<BasketBall>.Instance.mBallSpeed_Y == 0)
                {
                    if (guide != null && guide.UpdateTrainStep != null)
                    {
                        guide.UpdateTrainStep.call((int)TrainStepType.BlockOccupation);
                    }
                }
            }
        }

        public BlockOutAI()
        {

        }

        Character ME;
        Character enemy;
        bool canPress_W = true;

        void SetCanPress_W()
        {
            canPress_W = true;
        }
        public override void ResetState()
        {
            base.ResetState();
            canPress_W = true;
        }
        public override void Init()
        {
            base.Init();
            selfType = AIType.BLOCKOUT;
            // With no enemies, enemy is not assigned here, and GenEvents stops at its null check.
            if (charManager.getAllEnemys(0).Count == 0)
            {
                Debug.Log("当前没有防守对象，状态错误");
                return;
            }
            enemy = charManager.getAllEnemys(0)[0];
        }
    }
}
