/*
 * Times a tip-in for the local character. Init forces the tip-in state to use one fixed skill, and
 * GenEvents watches the loose ball, pressing D once as it falls through a height window. That
 * press's callback posts a second short D, whose own callback moves the guide to step 7, so a
 * single trigger gives a chained double tap. ResetState only re-arms the latch.
 */
using UnityEngine;
using Cmd;

namespace SimpleAI
{
    public class TipShotAI : BaseAI
    {
        private Character ME;

        private bool canPress_D = true;
        public TipShotAI()
               : base()
        { }

        void SetActionOver()
        {
            //刷新挂机引导步骤
            if (guide != null && guide.UpdateTrainStep != null)
                guide.UpdateTrainStep.call(7);
        }

        void SetCanPress_D()
        {
            // Second D press, chained off the first. Its callback closes the action with guide
            // step 7.
            PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 0.1f, SetActionOver, true));
        }

        public override void ResetState()
        {
            // This flag is the only thing that allows another tip-in after the first one fires.
            canPress_D = true;
        }

        public override void Init()
        {
            base.Init();
            selfType = AIType.TIPSHOT;

            TempDevelopmentSys.Instance.SetForceStateSkill(CHARACTER_STATE.STATE_TIPIN, CharSkillTypeEnum.ReboundNearTipIn1);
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

            if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)             //是球
            {
                if (SingletonO<BasketBall>.Instance.mBallSpeed_Y < 0)
                {
                    var ballPos = SingletonO<BasketBall>.Instance.GetPos();
                    if (ballPos.y <= 3.3f)
                    {
                        // The window is 1.8 < y ≤ 3.3 while the ball is falling. A ball at y 2.5
                        // triggers the press; one at 1.5 or at 3.5 does not.
                        if (SingletonO<BasketBall>.Instance.GetPos().y > 1.8f && canPress_D)
                        {
                            canPress_D = false;
                            if (guide != null && guide.UpdateTrainStep != null)
                                guide.UpdateTrainStep.call(2);

                            PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 0.1f, SetCanPress_D, true));
                        }
                    }
                }
                // Loose-ball handling returns here, so the branches below only ever see the other
                // ball states.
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
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
            {

            }
        }
    }
}
