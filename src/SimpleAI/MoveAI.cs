/*
 * Plays a fixed movement drill: UP, DOWN, LEFT and RIGHT are each held for 2, one after another,
 * with guide steps 3, 4 and 5 shown before the last three. mOriginal counts the stage, and
 * canChangeDir2 makes each key wait for the previous key's callback.
 */
using GameSys;
using System;
using UnityEngine;

namespace SimpleAI
{
    public class MoveAI: BaseAI
    {
        private int mOriginal = 1;

        private bool canChangeDir2 = true;

        /// <summary>
        /// After the fourth callback, mOriginal reaches 5; step 6 is shown and input returns to the
        /// Lua source.
        /// </summary>
        private void CanChangeDir2()
        {
            this.canChangeDir2 = true;
            this.mOriginal++;
            if (this.mOriginal >= 5)
            {
                if (this.guide != null)
                {
                    this.guide.UpdateStepFunc.call(6);
                }
                GameSysManager.ChangeAIInputSrc(LMAIInputSrc.LUA_COMMON_INPUT_SRC);
            }
        }

        public override void Init()
        {
            base.Init();
            this.selfType = AIType.MOVEAI;
            this.guide.ClearTargetPosition();
        }

        protected override void GenEvents()
        {
            base.GenEvents();
            if (!this.canChangeDir2)
            {
                return;
            }
            // The flag is cleared before the stage checks. Once mOriginal is 5, nothing is posted,
            // no callback arrives, and GenEvents stays idle from then on.
            this.canChangeDir2 = false;
            if (this.mOriginal == 1)
            {
                base.PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_UP, 2f, new Action(this.CanChangeDir2), false), true);
                return;
            }
            if (this.mOriginal == 2)
            {
                if (this.guide != null)
                {
                    this.guide.UpdateStepFunc.call(3);
                }
                base.PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_DOWN, 2f, new Action(this.CanChangeDir2), false), true);
                return;
            }
            if (this.mOriginal == 3)
            {
                if (this.guide != null)
                {
                    this.guide.UpdateStepFunc.call(4);
                }
                base.PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_LEFT, 2f, new Action(this.CanChangeDir2), false), true);
                return;
            }
            if (this.mOriginal == 4)
            {
                if (this.guide != null)
                {
                    this.guide.UpdateStepFunc.call(5);
                }
                base.PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_RIGHT, 2f, new Action(this.CanChangeDir2), false), true);
            }
        }
    }

}
