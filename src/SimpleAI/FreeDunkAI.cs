/*
 * Forces the Kobe-style dunk skill at Init. The first time the own character holds the ball in the
 * USEBALL state, it reports guide step 10 and posts one half-second F press, whose callback
 * reports step 7.
 */
using UnityEngine;

namespace SimpleAI
{
	public class FreeDunkAI : BaseAI
	{
		Character ME;
		/// <summary>
		/// One-shot flag; ResetState is the only place it becomes true again.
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
			selfType = AIType.FREEDUNK;
			TempDevelopmentSys.Instance.SetForceStateSkill(Cmd.CHARACTER_STATE.STATE_DUNK,Cmd.CharSkillTypeEnum.DunkKobeStyle);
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
				// Nothing happens unless the own character is the ball holder.
				if (charManager.isCharHaveBall(ME.mID))
				{
					if (canPress_F){
						canPress_F = false;
                        if (guide != null && guide.UpdateTrainStep != null)
                        {
                            guide.UpdateTrainStep.call(10);
                        }
                        PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_F,0.5f,SetCanePress_F,false),false);
					}
				}
			}
			else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL) {
			}
			
		}
	}
}
