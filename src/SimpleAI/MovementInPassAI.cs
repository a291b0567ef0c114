/*
 * Plays one pass move for the local character once it holds the ball, as part of guided training.
 * Init asks CharManager to set up its Q/E pass data. Then, in the in-use ball state, the first
 * GenEvents call that finds the character holding the ball posts a Q key-down and moves the guide
 * to step 11, and the key's callback later moves the guide to step 7. HasPlayAction and the press
 * flags limit this to one move until ResetState clears them.
 */
using UnityEngine;

namespace SimpleAI
{
    public class MovementInPassAI : BaseAI
    {
        private Character ME;
        private bool HasPlayAction;

        private bool canPress_Q = true;
        private bool canPress_E = true;
        public MovementInPassAI()
            : base()
        {
        }
        /// <summary>
        /// Q展示
        /// </summary>
        void SetCanPress_Q()
        {
            //刷新挂机引导步骤
            if (guide != null && guide.UpdateTrainStep != null)
                guide.UpdateTrainStep.call(7);
        }

        /// <summary>
        /// E展示
        /// </summary>
        void SetCanPress_E()
        {
            //刷新挂机引导步骤
            if (guide != null && guide.UpdateTrainStep != null)
                guide.UpdateTrainStep.call(7);
        }

        public override void ResetState()
        {
            base.ResetState();
            // Re-arming all three flags here is the only way another pass move can be played.
            canPress_Q = true;
            canPress_E = true;
            HasPlayAction = false;
        }

        public override void Init()
        {
            base.Init();
            selfType = AIType.MOVEMENTINPASSING;

            SingletonO<CharManager>.Instance.InitPassQEInfo();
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
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_SHOOT)          //投篮
            {
                
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL)
            {
                // Possession is checked through the manager using the character's id, not through
                // the character's own ball flag.
                if (charManager.isCharHaveBall(ME.mID))
                {
                    if (!HasPlayAction)
                    {
                        HasPlayAction = true;
                        // With i fixed at 1, the Q branch runs. The E branch, with guide step 12
                        // and the E key, is reached only if i is changed.
                        int i = 1;
                        if (i == 1)//Q
                        {
                            if(canPress_Q)
                            {
                                // The Q callback sends a guide step but does not set this flag
                                // back, so only ResetState re-arms it.
                                canPress_Q = false;
                                if (guide != null && guide.UpdateTrainStep != null)
                                    guide.UpdateTrainStep.call(11);

                                PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_Q, 1, SetCanPress_Q, true));
                            }
                        }
                        else//E
                        {
                            if (canPress_E)
                            {
                                canPress_E = false;
                                if (guide != null && guide.UpdateTrainStep != null)
                                    guide.UpdateTrainStep.call(12);

                                PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_E, 1, SetCanPress_E, true));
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
