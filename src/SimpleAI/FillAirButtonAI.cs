/*
 * Times a tip-in on a falling loose ball. On the first frame the ball is moving down at a height
 * above 1.8 and at most 3.3, it posts a 0.1-second D press and reports guide step 2. That press's
 * callback, SetCanPress_D, posts a second 0.1-second D press whose callback reports step 7, so one
 * trigger yields two chained presses. Init forces a tip-in skill chosen by UserData.curProfess.
 */
using UnityEngine;

namespace SimpleAI
{
	public class FillAirButtonAI : BaseAI
	{
		Character ME;
		/// <summary>
		/// One-shot flag for the first D press; only ResetState restores it.
		/// </summary>
		bool canPress_D = true;

		void SetActionOver()
		{
			if (guide != null && guide.UpdateTrainStep != null)
            {
                guide.UpdateTrainStep.call(7);
            }
		}

		void SetCanPress_D()
		{
			PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 0.1f,SetActionOver,true),false);

		}

		public override void ResetState()
		{
			base.ResetState();
			canPress_D = true;
		}

		public override void Init()
		{
			base.Init();
			selfType = AIType.FILLTHEAIRBUTTON;
			if(SingletonO<UserData>.Instance.curProfess == 1){
				TempDevelopmentSys.Instance.SetForceStateSkill(Cmd.CHARACTER_STATE.STATE_TIPIN, Cmd.CharSkillTypeEnum.ReboundTipInDunkC);
			}else {
				TempDevelopmentSys.Instance.SetForceStateSkill(Cmd.CHARACTER_STATE.STATE_TIPIN, Cmd.CharSkillTypeEnum.ReboundTipInDunk);
			}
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
			// A falling loose ball ends the frame here whether or not it is in the window; for
			// example, at height 2.5 D is pressed, but at 3.5 or 1.5 nothing happens.
			if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL && SingletonO<BasketBall>.Instance.mBallSpeed_Y < 0)
			{

				Vector3 tmpV3 = SingletonO<BasketBall>.Instance.GetPos();
				if (tmpV3.y <= 3.3f)
				{
					if (SingletonO<BasketBall>.Instance.GetPos().y > 1.8f){
						if (canPress_D){
							canPress_D = false;
							PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 0.1f,SetCanPress_D,true),false);

                            if (guide != null && guide.UpdateTrainStep != null)
                            {
                                guide.UpdateTrainStep.call(2);
                            }
                        }
					}
				}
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
			}
			
		}
	}
}
