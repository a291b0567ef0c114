/*
 * Forces the free middle lay-up skill at Init. On the first frame the own character holds the ball
 * in the USEBALL state, it reports guide step 10 and posts a single half-second F press, whose
 * callback reports step 7.
 */
using UnityEngine;

namespace SimpleAI
{
	public class FancyLayUpAI : BaseAI
	{
		Character ME;
		/// <summary>
		/// One-shot flag; only ResetState restores it, so there is one F press per reset.
		/// </summary>
		bool canPress_F = true;

		void SetCanePress_F()
		{
            if (guide != null && guide.UpdateTrainStep != null)
            {
                guide.UpdateTrainStep.call(7);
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
			selfType = AIType.FANCYLAYUP;
			TempDevelopmentSys.Instance.SetForceStateSkill(Cmd.CHARACTER_STATE.STATE_LAYUP,Cmd.CharSkillTypeEnum.LayUpFreeSFMiddle);
		}
		protected override void GenEvents()
		{
			base.GenEvents();
			// ME is cached after the first successful lookup; while it is null the frame ends
			// after base.GenEvents.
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
					if (canPress_F){
						canPress_F = false;
                        if (guide != null && guide.UpdateTrainStep != null)
                        {
                            guide.UpdateTrainStep.call(10);
                        }
                        PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_F,0.5f,SetCanePress_F,true),false);
					}
				}
			}
			else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL) {
			}
			
		}
	}
}
