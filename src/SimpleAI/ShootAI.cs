/*
 * Teaches a shot. With the ball in use in the player's hands and scoring allowed, it shows guide
 * steps 1 and 2 and stamps mGetBallTime. The next time check then posts D for 2, and that event's
 * callback restores canPress_D; the first time only, it also returns input to Lua and shows step
 * 3. In pivot, a 0.5 D press is used whose callback only restores the flag. Otherwise the
 * character is steered toward the rim, and a loose ball is chased with AIMovement.
 */
using Cmd;
using GameSys;
using System;
using UnityEngine;

//投篮引导
namespace SimpleAI
{
    public class ShootAI : BaseAI
    {
        private float mGetBallTime;

        private float mLastBallTime;

        private bool canPress_D = true;

        private bool ActionIsOver;

        private void SetCanPress_D()
        {
            this.canPress_D = true;
            if (!this.ActionIsOver)
            {
                this.ActionIsOver = true;
                GameSysManager.ChangeAIInputSrc(LMAIInputSrc.LUA_COMMON_INPUT_SRC);
                if (this.guide != null)
                {
                    this.guide.UpdateStepFunc.call(3);
                }
            }
        }

        /// <summary>
        /// Restores the flag without ending the drill, so a pivot press never counts as the shot.
        /// </summary>
        private void SetCanPress_D_PIVOT()
        {
            this.canPress_D = true;
        }

        public override void ResetState()
        {
            base.ResetState();
            if (this.guide != null)
            {
                // Resets the guide's step counter to 0 when a guide is present.
                this.guide.mCurrentStep = 0;
            }
        }

        public override void Init()
        {
            base.Init();
            this.selfType = AIType.SHOOTAI;
        }

        protected override void GenEvents()
        {
            base.GenEvents();
            Character myCharacter = this.charManager.GetMyCharacter();
            if (myCharacter == null)
            {
                return;
            }
            // mLastBallTime is always 0, so any stamp above 2 triggers the D press on the next
            // call, after which both values are zeroed.
            if (Mathf.Abs(this.mGetBallTime - this.mLastBallTime) > 2f)
            {
                base.PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 2f, new Action(this.SetCanPress_D), true), false);
                this.mGetBallTime = 0f;
                this.mLastBallTime = 0f;
            }
            if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL)
            {
                if (this.charManager.isCharHaveBall(myCharacter.mID))
                {
                    if (this.charManager.canScore)
                    {
                        // canPress_D blocks repeat stamps until SetCanPress_D runs.
                        if (this.canPress_D)
                        {
                            if (this.guide != null)
                            {
                                this.guide.UpdateStepFunc.call(1);
                            }
                            this.canPress_D = false;
                            if (this.guide != null)
                            {
                                this.guide.UpdateStepFunc.call(2);
                            }
                            this.mGetBallTime = Time.realtimeSinceStartup;
                        }
                    }
                    else if (myCharacter.mCurState == CHARACTER_STATE.STATE_PIVOT)
                    {
                        // In pivot with scoring not allowed, the 0.5 D press is posted right away
                        // instead of going through the timer.
                        if (this.canPress_D)
                        {
                            this.canPress_D = false;
                            base.PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 0.5f, new Action(this.SetCanPress_D_PIVOT), true), false);
                        }
                    }
                    else
                    {
                        // The steering key comes from AIUtil. It is skipped when the character
                        // already moves that way or while canChangeDir is closed.
                        KeyCodeType keyCodeTypeByPos = AIUtil.GetKeyCodeTypeByPos(myCharacter.mVecPos, SingletonO<Basketery>.Instance.GetRimPositon(), true);
                        if (this.KeyMoveEvent != null && keyCodeTypeByPos == this.KeyMoveEvent.KeyCode)
                        {
                            return;
                        }
                        if (this.canChangeDir)
                        {
                            this.canChangeDir = false;
                            base.PostKeyDown(new AIKeyDownEvent(keyCodeTypeByPos, 1f, new Action(this.SetCanChangeDir), false), true);
                        }
                    }
                }
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
            {
                this.AIMovement(myCharacter.mVecPos, SingletonO<BasketBall>.Instance.GetPos());
            }
        }
    }
}
