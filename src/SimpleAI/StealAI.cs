/*
 * Teaches a steal. While the ball is in use it walks the character to the first enemy in the list,
 * and within 1.5 units it presses S, showing the step 1 tip once. A loose ball is chased instead.
 * When the player's character first gets the ball, the real-time clock is stamped; the next S
 * callback then sees a gap over 1, returns input to Lua and shows step 2.
 */
using GameSys;
using System;
using UnityEngine;

//抢断引导
namespace SimpleAI
{
    public class StealAI : BaseAI
    {
        private float mGetBallTime;

        private float mLastBallTime;

        private bool canPress_S = true;

        private bool mHasShowSTip;

        private Character enemy;

        private void SetCanPress_S()
        {
            // Flips canPress_S. Before a ball has been gained, mGetBallTime is 0, so the callback
            // only flips the flag. For example, a ball gained at 40.0 gives a gap of 40.0, so the
            // drill ends and the tip flag and timers are reset.
            this.canPress_S = !this.canPress_S;
            if (Mathf.Abs(this.mGetBallTime - this.mLastBallTime) > 1f)
            {
                this.mHasShowSTip = false;
                this.mGetBallTime = 0f;
                this.mLastBallTime = 0f;
                GameSysManager.ChangeAIInputSrc(LMAIInputSrc.LUA_COMMON_INPUT_SRC);
                if (this.guide != null)
                {
                    this.guide.UpdateStepFunc.call(2);
                }
            }
        }

        public override void Init()
        {
            base.Init();
            this.selfType = AIType.STEALAI;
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
                if (this.charManager.getAllEnemys(0UL).Count == 0)
                {
                    Debug.Log("当前没有防守对象，状态错误");
                    return;
                }
                // Only the first enemy in the list is targeted.
                this.enemy = this.charManager.getAllEnemys(0UL)[0];
                float distanceXZ = AIUtil.GetDistanceXZ(myCharacter.mVecPos, this.enemy.mVecPos);
                if (distanceXZ > 1.5f)
                {
                    this.AIMovement(myCharacter.mVecPos, this.enemy.mVecPos);
                }
                else if (this.canPress_S)
                {
                    this.canPress_S = false;
                    if (!this.mHasShowSTip)
                    {
                        this.mHasShowSTip = true;
                        if (this.guide != null)
                        {
                            this.guide.UpdateStepFunc.call(1);
                        }
                    }
                    base.PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_S, 1f, new Action(this.SetCanPress_S), true), false);
                }
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
            {
                this.AIMovement(myCharacter.mVecPos, SingletonO<BasketBall>.Instance.GetPos());
            }
            // The time is stamped only when unstamped, so the time of first possession is kept
            // until SetCanPress_S clears it.
            if (SingletonO<CharManager>.Instance.GetMyCharacter().hasBall && this.mGetBallTime == 0f)
            {
                this.mGetBallTime = Time.realtimeSinceStartup;
                this.mLastBallTime = 0f;
            }
        }
    }


}
