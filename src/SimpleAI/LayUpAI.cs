/*
 * Scripts a lay-up drill in two phases while the ball is in use. First it shows a looping marker
 * effect and walks the character until it is within 1 unit of the rim on the ground plane. Then,
 * while the character holds the ball, it steers toward the rim and presses D once. The D event's
 * callback ends the drill a single time: it returns input to Lua, shows step 3 and destroys the
 * marker. A loose ball is chased with AIMovement, and Init forces the dunk state to use
 * DunkNearForward.
 */
using Cmd;
using GameSys;
using System;
using UnityEngine;

//上篮引导
namespace SimpleAI
{
	public class LayUpAI : BaseAI
	{
		//到达此进行起跳 目标点
		private Vector3 mTargetPos = new Vector3(8f, 0f, 9.5f);

		private bool canPress_D = true;

		private bool ActionIsOver;

		private bool HasGetPos;

		private GameObject mMoveTargetPos;

		private void SetCanPress_D()
		{
			// Guarded by ActionIsOver, so a repeat callback does nothing.
			if (!this.ActionIsOver)
			{
				this.ActionIsOver = true;
				GameSysManager.ChangeAIInputSrc(LMAIInputSrc.LUA_COMMON_INPUT_SRC);
				if (this.guide != null)
				{
					this.guide.UpdateStepFunc.call(3);
				}
				if (this.mMoveTargetPos != null)
				{
					EffectSys.Instance.DestroyEffect(this.mMoveTargetPos, true);
					this.mMoveTargetPos = null;
				}
			}
		}

		private void SetCanPress_D_PIVOT()
		{
			this.canPress_D = true;
		}

		public override void ResetState()
		{
			base.ResetState();
			this.canPress_D = true;
			// Clearing HasGetPos sends the next GenEvents call back to the walking phase, which
			// recreates the marker.
			this.HasGetPos = false;
			this.guide.HasShowTips = false;
			if (this.mMoveTargetPos != null)
			{
				EffectSys.Instance.DestroyEffect(this.mMoveTargetPos, true);
				this.mMoveTargetPos = null;
			}
		}

		public override void Init()
		{
			base.Init();
			this.selfType = AIType.LayUp;
			this.ActionIsOver = false;
			TempDevelopmentSys.Instance.SetForceStateSkill(CHARACTER_STATE.STATE_DUNK, CharSkillTypeEnum.DunkNearForward);
		}

		protected override void GenEvents()
		{
			base.GenEvents();
			Character myCharacter = this.charManager.GetMyCharacter();
			if (myCharacter == null)
			{
				return;
			}
			if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL)
			{
				if (!this.HasGetPos)
				{
					if (this.mMoveTargetPos == null)
					{
						// Created once per walking phase and kept in mMoveTargetPos so that
						// ResetState or the finishing callback can destroy it.
						this.mMoveTargetPos = EffectSys.Instance.PlayEffectLoop("Effect/MatchGuide/Scene_Half", null, new Vector3(8f, 0f, 9f), Quaternion.identity, Vector3.one);
					}
					float distanceXZ = AIUtil.GetDistanceXZ(myCharacter.mVecPos, SingletonO<Basketery>.Instance.GetRimPositon());
					// For example, at 2.5 units the character keeps moving. At 0.8 the phase
					// flips, and the next call starts the shot.
					if (distanceXZ > 1f)
					{
						this.AIMovement(myCharacter.mVecPos, SingletonO<Basketery>.Instance.GetRimPositon());
						return;
					}
					this.HasGetPos = true;
					return;
				}
				else
				{
					if (myCharacter.hasBall)
					{
						KeyCodeType keyCodeTypeByPos = AIUtil.GetKeyCodeTypeByPos(myCharacter.mVecPos, SingletonO<Basketery>.Instance.GetRimPositon(), false);
						if ((this.KeyMoveEvent == null || keyCodeTypeByPos != this.KeyMoveEvent.KeyCode) && this.canChangeDir)
						{
							this.canChangeDir = false;
							base.PostKeyDown(new AIKeyDownEvent(keyCodeTypeByPos, 4f, new Action(this.SetCanChangeDir), false), true);
						}
						if (this.canPress_D)
						{
							// canPress_D comes back only through ResetState, so D is pressed once
							// per reset.
							this.canPress_D = false;
							if (this.guide != null)
							{
								// Steps 1 and 2 are both sent in the same call, around the D post.
								this.guide.UpdateStepFunc.call(1);
							}
							base.PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 2f, new Action(this.SetCanPress_D), true), false);
							if (this.guide != null)
							{
								this.guide.UpdateStepFunc.call(2);
							}
						}
					}
					return;
				}
			}
			else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
			{
				this.AIMovement(myCharacter.mVecPos, SingletonO<BasketBall>.Instance.GetPos());
			}
		}
	}
}
