/*
 * Jumps for a falling loose ball. On the first frame the ball is moving down at a height above 1.8
 * and below 4, it reports guide step 9, posts a half-second A press, and then reports step 7.
 * HasJump and canPress_A both stop repeats until ResetState clears them.
 */
using UnityEngine;

namespace SimpleAI
{
	public class InterIorpointsBallAI : BaseAI
	{
		Character ME;
		/// <summary>
		/// Set on the first frame inside the height window; only ResetState clears it.
		/// </summary>
		bool HasJump;

		bool canPress_A = true;

		void SetCanPressA()
		{
		}

		public override void ResetState()
		{
			base.ResetState();
			canPress_A = true;
			HasJump = false;
		}

		public override void Init()
		{
			base.Init();
			selfType = AIType.INTERIORPOINTSTHEBALL;
		}
		protected override void GenEvents()
		{
			base.GenEvents();
			if (ME == null) {
				ME = charManager.GetMyCharacter();
			}
			if (ME == null) {
				return;
			}
			if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_PASS) {
			}
			else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_SHOOT)
			{
			}
			else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL)
			{
			}
			else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL) {
				// The inner check repeats the ball state and adds the requirement that the ball is
				// falling.
				if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL && SingletonO<BasketBall>.Instance.mBallSpeed_Y < 0){

						Vector3 tmpV3 = SingletonO<BasketBall>.Instance.GetPos();
						// For example, a falling ball at height 3.0 triggers the jump, while at
						// 4.2 or 1.5 the code waits.
						if (tmpV3.y < 4f)  {

							if (SingletonO<BasketBall>.Instance.GetPos().y > 1.8f && !HasJump){
								HasJump = true;
								if (canPress_A){
									canPress_A = false;
                                    if (guide != null && guide.UpdateTrainStep != null)
                                    {
                                        guide.UpdateTrainStep.call(9);
                                    }
                                    PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_A, 0.5f,SetCanPressA,true),false);
								}
                                // Reported inside the HasJump block but outside the canPress_A
                                // check.
                                if (guide != null && guide.UpdateTrainStep != null)
                                {
                                    guide.UpdateTrainStep.call(7);
                                }
                            }
						}
					}
				}
			
			
		}
	}

}
