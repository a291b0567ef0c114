/*
 * Scripted shot demo for the player's character while it holds the ball. In pivot state it presses
 * D and waits for SetCanPress_D_PIVOT to re-enable D. Otherwise it posts a direction key toward
 * the rim every frame and, while D is enabled, reports a guide step that matches the key (4 up, 5
 * left, 6 right), posts a D press and reports step 2. That D press's callback posts a second D
 * press whose callback reports EXITACTION.
 */
using UnityEngine;

namespace SimpleAI
{
    //双击挡拉投篮教学
    public class DoubleClutchShootAI : BaseAI
    {
        Character ME;
        /// <summary>
        /// Shared by both branches: the pivot D re-enables it through its callback, but the
        /// non-pivot D chain never does, so after that chain only ResetState reopens it.
        /// </summary>
        bool canPress_D = true;

        public DoubleClutchShootAI()
        {
        }

        void SetActionOver()
        {
            if (guide != null && guide.UpdateTrainStep != null)
            {
                guide.UpdateTrainStep.call(AITrainStep.EXITACTION);
            }
        }

        /// <summary>
        /// Callback of the non-pivot D press; chains a second D press with SetActionOver as its
        /// callback.
        /// </summary>
        void SetCanPress_D()
        {
            PostKeyDown(
                new AIKeyDownEvent(
                   KeyCodeType.KEYCODE_D, 0.1f, SetActionOver, true
                )
                );
        }
        /// <summary>
        /// Callback of the pivot D press: reopens D so a later non-pivot frame can start the shot
        /// chain.
        /// </summary>
        void SetCanPress_D_PIVOT()
        {
            canPress_D = true;
        }

        
        public override void ResetState()
        {
            base.ResetState();
            canPress_D = true;
        }

        public override void Init()
        {
            base.Init();
            selfType = AIType.DOUBLECLUTCHSHOOT;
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

            if (BasketBall.Instance.eBallState == BALL_STATE.STATE_USEBALL_PASS)
            {
                //传球
            }
            else if (BasketBall.Instance.eBallState == BALL_STATE.STATE_USEBALL_SHOOT)
            {


            }
            else if (BasketBall.Instance.eBallState == BALL_STATE.STATE_USEBALL)
            {
                if (charManager.isCharHaveBall(ME.mID))
                {
                    if (ME.mCurState == Cmd.CHARACTER_STATE.STATE_PIVOT)
                    {
                        if (canPress_D)
                        {
                            canPress_D = false;

                            PostKeyDown(
                                    new AIKeyDownEvent(
                                        KeyCodeType.KEYCODE_D, 1f, SetCanPress_D_PIVOT, true
                                    )
                               );
                        }
                    }
                    else
                    {
                        // Direction toward the rim; posted on each frame with SetCanChangeDir as
                        // the callback.
                        KeyCodeType mKeyCode = AIUtil.GetKeyCodeTypeByPos(ME.mVecPos, Basketery.Instance.GetRimPositon());

                        PostKeyDown(
                                new AIKeyDownEvent(
                                    mKeyCode, 1f, SetCanChangeDir, false
                                )
                           );

                        if (canPress_D)
                        {
                            // Any other key reports no direction step but still posts D and
                            // reports step 2.
                            if (mKeyCode == KeyCodeType.KEYCODE_UP)
                            {
                                if (guide != null && guide.UpdateTrainStep != null)
                                {
                                    guide.UpdateTrainStep.call(4);
                                }
                            }
                            else if (mKeyCode == KeyCodeType.KEYCODE_LEFT)
                            {
                                if (guide != null && guide.UpdateTrainStep != null)
                                {
                                    guide.UpdateTrainStep.call(5);
                                }
                            }
                            else if (mKeyCode == KeyCodeType.KEYCODE_RIGHT)
                            {
                                if (guide != null && guide.UpdateTrainStep != null)
                                {
                                    guide.UpdateTrainStep.call(6);
                                }
                            }

                            // Latched before posting so the chain starts only once.
                            canPress_D = false;

                            PostKeyDown(
                                    new AIKeyDownEvent(
                                        KeyCodeType.KEYCODE_D, 0.1f, SetCanPress_D, true
                                    )
                               );

                            if (guide != null && guide.UpdateTrainStep != null)
                            {
                                guide.UpdateTrainStep.call(2);
                            }
                        }
                    }
                }


            }
            else if (BasketBall.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
            {

            }

        }
    }

}
