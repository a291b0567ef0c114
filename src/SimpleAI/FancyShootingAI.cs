/*
 * Forces a back-turned three-point shot skill at Init. The first time the own character holds the
 * ball in the USEBALL state, it clears pending movement, posts a one-second D press, and reports
 * guide step 1 and joystick direction 0. The press callback reports step 7.
 */
using UnityEngine;

namespace SimpleAI
{
	public class FancyShootingAI : BaseAI
	{
		Character ME;
		/// <summary>
		/// One-shot flag; only ResetState sets it back, so D is pressed once per reset.
		/// </summary>
		bool canPress_D = true;

		void SetCanPress_D()
		{
            if (guide != null && guide.UpdateTrainStep != null)
            {
                guide.UpdateTrainStep.call(7);
            }
        }

        public override void ResetState()
		{
			base.ResetState();
			canPress_D = true;
		}

		public override void Init()
		{ base.Init();
			selfType = AIType.FANCYSHOOTING;
			TempDevelopmentSys.Instance.SetForceStateSkill(Cmd.CHARACTER_STATE.STATE_SHOOT, Cmd.CharSkillTypeEnum.ShootKobeBack3Point);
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
					if (canPress_D){
						canPress_D = false;
						// Clearing the move first leaves D as the only pending input this frame.
						ClearMoveEvent(false);
						PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D,1f,SetCanPress_D,true),false);

                        if (guide != null && guide.UpdateTrainStep != null)
                        {
                            guide.UpdateTrainStep.call(1);
                        }
                        if (guide != null && guide.UpdateJoystickDir != null)
                        {
                            guide.UpdateJoystickDir.call(0);
                        }
					}
				}
			}
			else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL) {
			}
			
		}
	}
	
}
