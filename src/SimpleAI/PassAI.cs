/*
 * Teaches a pass. When the player's character holds the ball in use and scoring is allowed, it
 * shows guide step 1 and stamps mGetBallTime with the real-time clock. On a later GenEvents call
 * the time check sees a gap over 2 and posts S, whose callback returns input to Lua and shows step
 * 2 once. Without scoring allowed, the character is steered toward the rim with a key from AIUtil.
 */
using GameSys;
using System;
using UnityEngine;

//传球引导
namespace SimpleAI
{
    public class PassAI : BaseAI
    {
        private float mGetBallTime;

        private float mLastBallTime;

        private bool canPress_S = true;

        private bool ActionIsOver;

        private void SetCanPress_S()
        {
            // canPress_S is restored on every callback; the hand-back and step 2 run only the
            // first time.
            this.canPress_S = true;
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

        public override void ResetState()
        {
            base.ResetState();
            this.guide.HasShowTips = false;
        }

        public override void Init()
        {
            base.Init();
            this.selfType = AIType.PASSAI;
        }

        protected override void GenEvents()
        {
            base.GenEvents();
            Character myCharacter = this.charManager.GetMyCharacter();
            if (myCharacter == null)
            {
                return;
            }
            // mLastBallTime stays 0, so this fires once mGetBallTime holds a clock reading above
            // 2. For example, a stamp of 35.2 gives a gap of 35.2; both values are then zeroed, so
            // each stamp fires once.
            if (Mathf.Abs(this.mGetBallTime - this.mLastBallTime) > 2f)
            {
                base.PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_S, 2f, new Action(this.SetCanPress_S), true), false);
                this.mGetBallTime = 0f;
                this.mLastBallTime = 0f;
            }
            if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL && this.charManager.isCharHaveBall(myCharacter.mID))
            {
                if (this.charManager.canScore)
                {
                    // canPress_S stays false until SetCanPress_S runs, so the time is stamped once
                    // per S press.
                    if (this.canPress_S)
                    {
                        this.canPress_S = false;
                        if (this.guide != null)
                        {
                            this.guide.UpdateStepFunc.call(1);
                        }
                        this.mGetBallTime = Time.realtimeSinceStartup;
                    }
                }
                else
                {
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
    }
}
