/*
 * Runs a timed crossover drill. When the ball is in use it shows guide step 1, then after about a
 * second holds A and RIGHT. If the character enters the crossover state within the next second,
 * input returns to the Lua source and the guide shows step 2; otherwise the guide is reset once.
 * HasPlayState1 to HasPlayState3 carry the phase between calls, and mGetBallTime adds up frame
 * time.
 */
using Cmd;
using GameSys;
using System;
using UnityEngine;

//变相球的引导
namespace SimpleAI
{
	public class CrossOverAI : BaseAI
	{
		private float mGetBallTime;

		private float mLastBallTime;

		private bool canPress_A = true;

		private bool HasSendRestCMD;

		private bool HasPlayState1;

		private bool HasPlayState2;

		private bool HasPlayState3;

		private bool ActionIsOver;

		private void SetCanPress_A()
		{
			this.canPress_A = true;
		}

		public override void Init()
		{
			base.Init();
			this.selfType = AIType.DIRVEINAI;
			this.HasSendRestCMD = false;
		}

		protected override void GenEvents()
		{
			base.GenEvents();
			Character myCharacter = this.charManager.GetMyCharacter();
			if (myCharacter == null)
			{
				return;
			}
			if (this.HasPlayState1)
			{
				this.mGetBallTime += Time.deltaTime;
				// mLastBallTime is only ever set to 0, so this measures elapsed time. For example,
				// 60 frames of 0.0167 s add up to 1.002, which passes the check.
				if (Mathf.Abs(this.mGetBallTime - this.mLastBallTime) > 1f)
				{
					base.PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_A, 1.5f, new Action(this.SetCanPress_A), false), false);
					base.PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_RIGHT, 1.5f, new Action(this.SetCanChangeDir), false), true);
					this.HasPlayState1 = false;
					this.HasPlayState2 = true;
					this.mGetBallTime = (this.mLastBallTime = 0f);
				}
			}
			if (this.HasPlayState2)
			{
				this.mGetBallTime += Time.deltaTime;
				if (Mathf.Abs(this.mGetBallTime - this.mLastBallTime) < 1f)
				{
					if (myCharacter.mCurState == CHARACTER_STATE.STATE_CROSSOVER)
					{
						this.HasPlayState3 = true;
					}
				}
				else if (this.HasPlayState3)
				{
					// ActionIsOver keeps the hand-back to Lua and step 2 to a single run.
					if (!this.ActionIsOver)
					{
						this.ActionIsOver = true;
						GameSysManager.ChangeAIInputSrc(LMAIInputSrc.LUA_COMMON_INPUT_SRC);
						if (this.guide != null)
						{
							this.guide.UpdateStepFunc.call(2);
						}
					}
				}
				else if (!this.HasSendRestCMD)
				{
					if (this.guide != null)
					{
						this.guide.ResetGuide.call();
					}
					this.HasSendRestCMD = true;
					return;
				}
			}
			// canPress_A is cleared here and restored only by SetCanPress_A, so the sequence can
			// restart only after that callback runs.
			if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL && this.canPress_A)
			{
				this.canPress_A = false;
				if (this.guide != null)
				{
					this.guide.UpdateStepFunc.call(1);
				}
				this.mGetBallTime = (this.mLastBallTime = 0f);
				this.HasPlayState1 = true;
				return;
			}
		}
	}
}
