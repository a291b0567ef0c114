/*
 * Reacts to a loose ball. When the ball is falling below a height of 0.8, it posts a half-second S
 * press. When the ball's vertical speed is exactly zero, it moves the own character toward it
 * until within 1 unit in XZ, then posts a one-second S press. Both paths share one flag, so S is
 * pressed once per ResetState, and its callback reports guide steps 13 then 7.
 */
using UnityEngine;

namespace SimpleAI
{
	public class GroundSaveAI : BaseAI
	{
		Character ME;
		Vector3 ReboundPos = Vector3.zero;
		bool HasGetPos;

		/// <summary>
		/// Shared by both S paths.
		/// </summary>
		bool canPress_S = true;

		void SetCanPressS()
		{
            if (guide != null && guide.UpdateTrainStep != null)
            {
                guide.UpdateTrainStep.call(13);
            }
            if (guide != null && guide.UpdateTrainStep != null)
            {
                guide.UpdateTrainStep.call(7);
            }
        }

        public override void ResetState()
		{
			base.ResetState();
			canPress_S = true;
		}

		public override void Init()
		{
			base.Init();
			selfType = AIType.GROUNDSAVE;
			// Only x and z are set, to the rim's x and its z minus 2; y stays 0.
			ReboundPos.x = SingletonO<Basketery>.Instance.GetRimPositon().x;
			ReboundPos.z = SingletonO<Basketery>.Instance.GetRimPositon().z - 2;
		}
		protected override void GenEvents()
		{
			base.GenEvents();
			// Every frame returns early while ReboundPos is still the zero vector.
			if (ReboundPos == Vector3.zero)
			{
				return;
			}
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
				if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL && SingletonO<BasketBall>.Instance.mBallSpeed_Y < 0) {
					if(SingletonO<BasketBall>.Instance.GetPos().y < 0.8f && canPress_S){
						canPress_S = false;
						PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_S,0.5f,SetCanPressS,true),false);
					}
				}
				else if (SingletonO<BasketBall>.Instance.mBallSpeed_Y == 0) {
					// For example, a ball 1.5 units away in XZ keeps the character moving, while
					// at 0.9 units S is pressed.
					float dis = AIUtil.GetDistanceXZ(ME.mVecPos, SingletonO<BasketBall>.Instance.GetPos());
					if (dis > 1){
						AIMovement(ME.mVecPos, SingletonO<BasketBall>.Instance.GetPos());
					}
					else if (canPress_S){
						canPress_S = false;
						PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_S,1f,SetCanPressS,true),false);
					}
				}
			}
			
		}
	}
}
