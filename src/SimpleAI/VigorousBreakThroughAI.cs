/*
 * Drives the player's character through the drill from BaseAI's per-frame GenEvents. Two flags
 * make each press happen once until ResetState restores them: canPress_A gates the A press once
 * the ball is held, and canChangeDir2 gates the direction press in the ready stance. BaseAI calls
 * SetCanPress_D when it releases the direction key, and that callback reports the drill's end to
 * the guide.
 */
using Cmd;

namespace SimpleAI
{
    /// <summary>
    /// Power-dribble breakthrough drill, shaped as SuperDribblingBreakThroughAI. It presses A once
    /// on getting the ball, then in the power dribble's ready stance presses one direction key for
    /// 1.3 s. When that press ends: guide step 7, joystick direction 0, and ME back to standing.
    /// </summary>
    public class VigorousBreakThroughAI : BaseAI
    {
        private Character ME;
        private bool canPress_A = true;
        private bool canChangeDir2 = true;

        /// <summary>
        /// The A press's callback; it does nothing, so ending the A press changes no state.
        /// </summary>
        void SetCanChangeA()
        {
        }

        void SetCanPress_D()
        {
            if (guide != null && guide.UpdateTrainStep != null)
                guide.UpdateTrainStep.call(7);
            if (guide != null && guide.UpdateJoystickDir != null)
                guide.UpdateJoystickDir.call(0);
            if (ME != null)
                ME.revToStandState();
        }

        public override void ResetState()
        {
            base.ResetState();
            canPress_A = true;
            canChangeDir2 = true;
        }

        public override void Init()
        {
            base.Init();
            selfType = AIType.VIGOROUSLYDRIBBLINGBREAKTHROUGH;
        }

        protected override void GenEvents()
        {
            base.GenEvents();
            // ME is looked up lazily and kept once found.
            if (ME == null)
                ME = charManager.GetMyCharacter();
            if (ME == null)
                return;
            // Nothing happens until the ball is in use and ME holds it.
            if (SingletonO<BasketBall>.Instance.eBallState != BALL_STATE.STATE_USEBALL || !charManager.isCharHaveBall(ME.mID))
                return;
            if (canPress_A)
            {
                // Releases the move key first, running its callback, before A is pressed.
                ClearMoveEvent();
                canPress_A = false;
                PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_A, 0.5f, SetCanChangeA, true));
                if (guide != null && guide.UpdateTrainStep != null)
                    guide.UpdateTrainStep.call(9);
            }
            if (ME.mCurStateType == CharSkillTypeEnum.DirveInPowerDirbbleReady && canChangeDir2)
            {
                canChangeDir2 = false;
                if (guide != null && guide.UpdateTrainStep != null)
                    guide.UpdateTrainStep.call(15);
                // LEFT turns the yaw toward the rim by -90 degrees, so the key points to one side
                // of the line to the rim rather than at it.
                KeyCodeType type = AIUtil.GetKeyCodeTypeByVec(ME.mVecPos, SingletonO<Basketery>.Instance.GetRimPositon(), KEYDIR.LEFT);
                if (KeyMoveEvent == null || type != KeyMoveEvent.KeyCode)
                    PostKeyDown(new AIKeyDownEvent(type, 1.3f, SetCanPress_D, true), true);
            }
        }
    }
}
