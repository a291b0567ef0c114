/*
 * Once per reset, when the character from GetMyCharacter holds the ball in STATE_USEBALL, this
 * sends the PlayerHoldBallOutOfBound guide step and posts F; the F callback then sends PressKey_D.
 */
using UnityEngine;
using Cmd;

namespace SimpleAI
{
    //任意上篮
    public class ArbitraryLayUpAI : BaseAI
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
                // Any other ball state, or the ball held by another character, ends the tick with
                // no action.
                if (charManager.isCharHaveBall(ME.mID))
                {
                    // canPress_F is re-armed only by ResetState; SetCanePress_F leaves it false,
                    // so F is not posted again until then.
                    if (canPress_F)
                    {
                        canPress_F = false;
                        if (guide != null && guide.UpdateTrainStep != null)
                        {
                            guide.UpdateTrainStep.call((int)TrainStepType.PlayerHoldBallOutOfBound);
                        }
                        PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_F, 1, SetCanePress_F), false);
                    }
                }
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
            {
                //do you what to do with your owen hands
            }
        }

        public ArbitraryLayUpAI()
        {

        }

        /// <summary>
        /// Looked up in GenEvents on first use and kept across ResetState.
        /// </summary>
        Character ME;
        bool canPress_F = true;

        void SetCanePress_F()
        {
            if (guide != null && guide.UpdateTrainStep != null)
            {
                guide.UpdateTrainStep.call((int)TrainStepType.PressKey_D);
            }
        }
        public override void ResetState()
        {
            base.ResetState();
            canPress_F = true;
        }
        public override void Init()
        {
            base.Init();
            selfType = AIType.ARBITRARYLAYUP;
        }
    }
}
