/*
 * Drives the player's character through a charge drill by reading the ball's state on each
 * GenEvents call and posting simulated key presses: W while a pass is in flight, D near the ball
 * during a shot, S to pass or when close to an enemy holding the ball, and steering toward the
 * rim, away from it, toward a ball holder or toward a loose ball. The canPress_D and canChangeDir
 * flags hold back repeat presses: each is cleared before its event is posted and comes back
 * through that event's callback.
 */
using Cmd;
using GameSys;
using System;
using UnityEngine;

//冲撞Ai 该Ai主要用于引导
namespace SimpleAI
{
    public sealed class ChargeAI : BaseAI
    {
        /// <summary>
        /// Taken from the singleton when the instance is built; GenEvents does nothing if it is
        /// null.
        /// </summary>
        private CharManager charManager = SingletonO<CharManager>.Instance;

        /// <summary>
        /// Gates D presses while the player's character holds the ball. It is cleared before
        /// posting and flipped back by SetCanPress_D when the posted event calls back.
        /// </summary>
        private bool canPress_D = true;

        /// <summary>
        /// Gates every steering press. While it is false, a new direction is skipped for that call
        /// even if it differs from the current one.
        /// </summary>
        private bool canChangeDir = true;

        /// <summary>
        /// Flips the flag rather than setting it. It is passed as a callback only right after
        /// canPress_D was set to false, so one call brings it back to true.
        /// </summary>
        private void SetCanPress_D()
        {
            this.canPress_D = !this.canPress_D;
        }

        /// <summary>
        /// Same flip-back pattern as SetCanPress_D, applied to canChangeDir.
        /// </summary>
        private void SetCanChangeDir()
        {
            this.canChangeDir = !this.canChangeDir;
        }

        /// <summary>
        /// Runs the base pass first, then picks one branch by the ball's state. Each branch posts
        /// at most one steering press per call, and most branches return as soon as they post.
        /// </summary>
        protected override void GenEvents()
        {
            base.GenEvents();
            if (this.charManager == null)
            {
                return;
            }
            // A pass is in flight: hold W for 0.5 and skip all other logic.
            if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_PASS)
            {
                base.PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_W, 0.5f, null, false), false);
                return;
            }
            if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_SHOOT)
            {
                Character myCharacter = this.charManager.GetMyCharacter();
                if (myCharacter == null)
                {
                    return;
                }
                // During a shot, tap D when within 2 units of the ball on the ground plane. The
                // steering below still runs in the same call.
                if (AIUtil.GetDistanceXZ(myCharacter.mVecPos, SingletonO<BasketBall>.Instance.GetPos()) < 2f)
                {
                    base.PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 0.1f, null, false), false);
                }
                Character myCharacterToSteer = this.charManager.GetMyCharacter();
                if (myCharacterToSteer == null)
                {
                    return;
                }
                // The yaw from the character to its rim position is mapped to a key code by
                // GetDirByDegree.
                KeyCodeType keyToRim = (KeyCodeType)myCharacterToSteer.GetDirByDegree(myCharacterToSteer.GetYawTracePos(myCharacterToSteer.mRimPos));
                // A computed UP is swapped for DOWN here and in the away-from-rim branch. The
                // paths toward a ball holder or a loose ball keep UP as it is.
                if (keyToRim == KeyCodeType.KEYCODE_UP)
                {
                    keyToRim = KeyCodeType.KEYCODE_DOWN;
                }
                // The character is already moving with this key, so there is nothing to change.
                if (this.KeyMoveEvent != null && keyToRim == this.KeyMoveEvent.KeyCode)
                {
                    return;
                }
                if (this.canChangeDir)
                {
                    this.canChangeDir = false;
                    // The callback reopens canChangeDir. Until it runs, direction changes in every
                    // branch are skipped.
                    base.PostKeyDown(new AIKeyDownEvent(keyToRim, 1f, new Action(this.SetCanChangeDir), false), true);
                    return;
                }
            }
            else
            {
                if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL)
                {
                    Character myCharacter = this.charManager.GetMyCharacter();
                    if (myCharacter == null)
                    {
                        return;
                    }
                    if (this.charManager.isCharHaveBall(myCharacter.mID))
                    {
                        Character passTeammate = this.charManager.getPassTeammate();
                        // Random.Range with int bounds excludes the upper bound, so coinFlip is 0
                        // or 1. A pass (S) is therefore tried on about half the calls when scoring
                        // is allowed and a pass teammate exists.
                        int coinFlip = UnityEngine.Random.Range(0, 2);
                        if (this.charManager.canScore && passTeammate != null && coinFlip == 1)
                        {
                            base.PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_S, 0.2f, null, false), false);
                            return;
                        }
                        // The variable is reused from here on and refers to the player's own
                        // character, not a teammate.
                        passTeammate = this.charManager.GetMyCharacter();
                        if (passTeammate == null)
                        {
                            return;
                        }
                        // When scoring is allowed, D is pressed once per callback cycle. While
                        // canPress_D is still false, nothing else happens in this call.
                        if (this.charManager.canScore)
                        {
                            if (this.canPress_D)
                            {
                                this.canPress_D = false;
                                base.PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 0.5f, new Action(this.SetCanPress_D), false), false);
                                return;
                            }
                        }
                        else if (passTeammate.mCurState == CHARACTER_STATE.STATE_PIVOT)
                        {
                            // In pivot, D is pressed the same way even though scoring is not
                            // allowed.
                            if (this.canPress_D)
                            {
                                this.canPress_D = false;
                                base.PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 0.5f, new Action(this.SetCanPress_D), false), false);
                                return;
                            }
                        }
                        else
                        {
                            // Moves away from the rim by adding 180 to the rim yaw before mapping
                            // it to a key. For example, a yaw of 30 becomes 210.
                            KeyCodeType keyAwayFromRim = (KeyCodeType)passTeammate.GetDirByDegree(passTeammate.GetYawTracePos(passTeammate.mRimPos) + 180f);
                            if (keyAwayFromRim == KeyCodeType.KEYCODE_UP)
                            {
                                keyAwayFromRim = KeyCodeType.KEYCODE_DOWN;
                            }
                            if (this.KeyMoveEvent != null && keyAwayFromRim == this.KeyMoveEvent.KeyCode)
                            {
                                return;
                            }
                            if (this.canChangeDir)
                            {
                                this.canChangeDir = false;
                                base.PostKeyDown(new AIKeyDownEvent(keyAwayFromRim, 1f, new Action(this.SetCanChangeDir), false), true);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Not holding the ball: a teammate holder is looked for first, then an
                        // enemy holder.
                        Character ballHolder = this.charManager.getHaveBallTeammate(0UL);
                        if (ballHolder != null)
                        {
                            // On about half the calls, steer toward the rim if more than 3 units
                            // away. This path does not return, so the S press below is still
                            // posted in the same call.
                            int coinFlip = UnityEngine.Random.Range(0, 2);
                            if (coinFlip == 1)
                            {
                                Character myCharacterToSteer = this.charManager.GetMyCharacter();
                                if (myCharacterToSteer == null)
                                {
                                    return;
                                }
                                if (AIUtil.GetDistanceXZ(myCharacterToSteer.mRimPos, myCharacterToSteer.mVecPos) > 3f)
                                {
                                    KeyCodeType keyToRim = (KeyCodeType)myCharacterToSteer.GetDirByDegree(myCharacterToSteer.GetYawTracePos(myCharacterToSteer.mRimPos));
                                    if ((this.KeyMoveEvent == null || keyToRim != this.KeyMoveEvent.KeyCode) && this.canChangeDir)
                                    {
                                        this.canChangeDir = false;
                                        base.PostKeyDown(new AIKeyDownEvent(keyToRim, 1f, new Action(this.SetCanChangeDir), false), true);
                                    }
                                }
                            }
                            // While a teammate holds the ball, S is posted on every call whatever
                            // the coin flip gave, unless the character lookup above returned null.
                            base.PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_S, 0.2f, null, false), false);
                            return;
                        }
                        ballHolder = this.charManager.getHaveBallEnemy(0UL);
                        if (ballHolder != null)
                        {
                            Character myCharacterToSteer = this.charManager.GetMyCharacter();
                            if (myCharacterToSteer == null)
                            {
                                return;
                            }
                            // More than 1 unit from the enemy holder, the character steers toward
                            // them. Within 1 unit, S is pressed instead.
                            if (AIUtil.GetDistanceXZ(myCharacterToSteer.mVecPos, ballHolder.mVecPos) > 1f)
                            {
                                KeyCodeType keyToBallHolder = (KeyCodeType)myCharacterToSteer.GetDirByDegree(myCharacterToSteer.GetYawTracePos(ballHolder.mVecPos));
                                if (this.KeyMoveEvent != null && keyToBallHolder == this.KeyMoveEvent.KeyCode)
                                {
                                    return;
                                }
                                if (this.canChangeDir)
                                {
                                    this.canChangeDir = false;
                                    base.PostKeyDown(new AIKeyDownEvent(keyToBallHolder, 1f, new Action(this.SetCanChangeDir), false), true);
                                    return;
                                }
                            }
                            else
                            {
                                base.PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_S, 0.2f, null, false), false);
                            }
                        }
                    }
                }
                else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
                {
                    Character myCharacter = this.charManager.GetMyCharacter();
                    if (myCharacter == null)
                    {
                        return;
                    }
                    if (AIUtil.GetDistanceXZ(SingletonO<BasketBall>.Instance.GetPos(), myCharacter.mVecPos) < 2f)
                    {
                        // Range(0, 100) yields 0 to 99, so within 2 units of the loose ball S is
                        // tapped on about 1 call in 100. Steering toward the ball still follows.
                        int percentRoll = UnityEngine.Random.Range(0, 100);
                        if (percentRoll == 0)
                        {
                            base.PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_S, 0.1f, null, false), false);
                        }
                    }
                    KeyCodeType keyToBall = (KeyCodeType)myCharacter.GetDirByDegree(myCharacter.GetYawTracePos(SingletonO<BasketBall>.Instance.GetPos()));
                    if (this.KeyMoveEvent != null && keyToBall == this.KeyMoveEvent.KeyCode)
                    {
                        return;
                    }
                    if (this.canChangeDir)
                    {
                        this.canChangeDir = false;
                        base.PostKeyDown(new AIKeyDownEvent(keyToBall, 1f, new Action(this.SetCanChangeDir), false), true);
                    }
                }
            }
        }

        public override void Init()
        {
            base.Init();
            // SimpleAIFactory maps CHARGEAI to this class, and this sets the matching tag after
            // base setup.
            this.selfType = AIType.CHARGEAI;
        }
    }
}
