/*
 * Guides the local character through a rebound. It walks to a fixed spot, waits for the loose ball
 * to fall, shows a prompt and then presses D to jump for it. Once the character has the ball,
 * input is handed to the common Lua input source and the guide moves to step 7, once per reset.
 * The flags are checked in order on each GenEvents call, so reaching the spot always comes before
 * any prompt or jump.
 */
using UnityEngine;

namespace SimpleAI
{
    public class ReboundAI : BaseAI
    {
        private bool HasShowD;
        private bool canPress_D = true;    //累计闪避键
        private bool HasJump;

        private bool ActionIsOver;

        /// <summary>
        /// Fixed rebound spot. Only x and z matter, because distance is measured in the XZ plane.
        /// </summary>
        Vector3 ReboundPos = new Vector3(9, 0, 10);
        private bool HasArricedBasketry;
        public ReboundAI()
            :base()
        {}

        /// <summary>
        /// Callback of the D key-down. Clearing HasShowD and HasJump lets the prompt and the jump
        /// repeat on a later fall of the ball.
        /// </summary>
        void SetCanPress_D()
        {
            canPress_D = !canPress_D;
            HasShowD = false;
            HasJump = false;
        }

        public override void ResetState()
        {
            base.ResetState();
            HasShowD = false;
            ActionIsOver = false;
            HasArricedBasketry = false;
            HasJump = false;
        }

        public override void Init()
        {
            base.Init();
            selfType = AIType.REBOUNDAI;
        }

        protected override void GenEvents()
        {
            base.GenEvents();

            Character ME = charManager.GetMyCharacter();
            if (ME == null)
            {
                return;
            }

            if (!ME.hasBall)
            {
                if (!HasArricedBasketry)
                {
                    float distanceME = AIUtil.GetDistanceXZ(ME.mVecPos, ReboundPos);
                    // Movement stops within 0.5 units of the spot, and reaching it sends guide
                    // step 8 once.
                    if (distanceME > 0.5f)
                    {
                        AIMovement(ME.mVecPos, ReboundPos);
                    }
                    else
                    {
                        //到达点，刷新一次挂机引导
                        if (guide != null)
                            guide.UpdateTrainStep.call(8);

                        HasArricedBasketry = true;
                    }
                }
                else
                {
                    if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
                    {
                        // Only a falling ball counts, so a ball rising past these heights triggers
                        // nothing.
                        if (SingletonO<BasketBall>.Instance.mBallSpeed_Y < 0)
                        {
                            //刚回落时,Y轴需要小过一个初始值
                            Vector3 curPos = SingletonO<BasketBall>.Instance.GetPos();
                            float cur_Ypos = curPos.y;
                            // The prompt threshold of 3.5 is above the jump threshold of 3.3. As
                            // the ball drops, the D prompt (step 1) appears first, and then D is
                            // pressed for 2 seconds.
                            if (cur_Ypos <= 3.5)
                            {
                                if (!HasShowD)
                                {
                                    HasShowD = true;

                                    //提示ui 按D
                                    if (guide != null)
                                        guide.UpdateTrainStep.call(1);
                                }
                            }

                            if (SingletonO<BasketBall>.Instance.GetPos().y <= 3.3f && HasJump == false)
                            {
                                //没排上次的动作结束
                                HasJump = true;

                                PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 2f, SetCanPress_D));
                            }
                        }
                    }
                }
            }
            else
            {
                if (!ActionIsOver)
                {
                    ActionIsOver = true;

                    // Handing input over here ends this AI's own flow, and ActionIsOver makes it
                    // happen only once.
                    GameSysManager.ChangeAIInputSrc(LMAIInputSrc.LUA_COMMON_INPUT_SRC);

                    //刷新挂机引导步骤
                    if (guide != null)
                        guide.UpdateTrainStep.call(7);
                }
            }
        }
    }
}
