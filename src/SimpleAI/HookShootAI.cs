/*
 * Performs a hook shot while the own character holds the ball in the USEBALL state. Outside the
 * pivot state, it reposts a half-second key toward the rim every frame and presses D once for one
 * second, reporting guide step 1; that press's callback clears movement and reports step 7. In the
 * pivot state, D is pressed with SetCanPress_D_PIVOT as its callback, which re-arms the flag.
 */
using UnityEngine;

namespace SimpleAI
{
	public class HookShootAI : BaseAI
	{
		Character ME;
		
		bool canPress_D = true;

		void SetCanPress_D()
		{
			ClearMoveEvent(false);
            if (guide != null && guide.UpdateTrainStep != null)
            {
                guide.UpdateTrainStep.call(7);
            }
        }

		/// <summary>
		/// Re-arms D, so in the pivot state D can be pressed again each time this callback runs.
		/// </summary>
		void SetCanPress_D_PIVOT()
		{
			canPress_D = true;
		}
		
		/// <summary>
		/// Restores only canPress_D.
		/// </summary>
		public override void ResetState()
		{
			canPress_D = true;
		}
		
		public override void Init()
		{
			base.Init();
			selfType = AIType.HOOKSHOOT;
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
				if (charManager.isCharHaveBall(ME.mID))
				{
					if (ME.mCurState == Cmd.CHARACTER_STATE.STATE_PIVOT){
						if (canPress_D){
							canPress_D = false;
							PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D,1f,SetCanPress_D_PIVOT,false),false);
						}
					}
					else{
						KeyCodeType keyDir = AIUtil.GetKeyCodeTypeByPos(ME.mVecPos, SingletonO<Basketery>.Instance.GetRimPositon(), true);
						// Posted every frame outside the pivot state, unlike the once-only D
						// press.
						PostKeyDown(new AIKeyDownEvent(keyDir,0.5f,SetCanChangeDir,false),true);
						if (canPress_D){
							canPress_D = false;
							PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 1f, SetCanPress_D, false),false);

                            if (guide != null && guide.UpdateTrainStep != null)
                            {
                                guide.UpdateTrainStep.call(1);
                            }

                        }
					}

				}
			}
			else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL) {

			}
			
		}
	}
}
