/*
 * Drives the character returned by GetMyCharacter by posting AIKeyDownEvent key presses, and acts
 * only while the ball state is STATE_USEBALL. It posts W once and steers toward the rim while the
 * character backs down. In the fake-around state it picks a turn count from UserData.curProfess,
 * posts LEFT, then follows the character's turn skill types until it posts D once. After D, a 0.3
 * s timer kept in mCurrentTime and mLastTime sends two more guide steps through
 * guide.UpdateTrainStep. ResetState re-arms the one-shot flags.
 */
using System;
using UnityEngine;
using Cmd;

namespace SimpleAI
{
    public class ActualSituationTurnedAI : BaseAI
    {
        protected override void GenEvents()
        {
            base.GenEvents();
            // ME is looked up once and cached; if no character is available, the tick ends before
            // any ball-state handling or the timer check.
            if (ME == null)
            {
                ME = charManager.GetMyCharacter();
            }
            if (ME == null) return;
            if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_PASS)
            {
                //do you want  to do with your own hands
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_SHOOT)
            {
                //do you want to do with your own hands
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL)
            {
                // canPress_W goes back to true only in ResetState, because SetCanPress_W has an
                // empty body, so W and the WaitForPlayerHoldBall step happen at most once per
                // reset.
                if (canPress_W)
                {
                    canPress_W = false;
                    //表示持球一段时间
                    if (guide != null && guide.UpdateTrainStep != null)
                    {
                        guide.UpdateTrainStep.call((int)TrainStepType.WaitForPlayerHoldBall);
                    }
                    PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_W, 1, SetCanPress_W, false), false);
                }
                // While backing down, the rim-ward direction key is recomputed every tick and
                // posted only when there is no KeyMoveEvent or its key differs.
                if (ME.mCurState == CHARACTER_STATE.STATE_BACKDOWN)
                {
                    KeyCodeType _keyCodeType = AIUtil.GetKeyCodeTypeByPos(ME.mVecPos, SingletonO<Basketery>.Instance.GetRimPositon(), true);
                    //当前已经在向下跑，就没必要重复触发向下跑了
                    if (KeyMoveEvent == null || _keyCodeType != KeyMoveEvent.KeyCode)
                    {
                        PostKeyDown(new AIKeyDownEvent(_keyCodeType, 1), true);
                    }
                }
                else if (ME.mCurState==CHARACTER_STATE.STATE_FAKEAROUND)
                {
                    //根据隔扇的种类调整绕筐的次数

                    if (mCurState1)
                    {
                        // mCurState1 makes this set-up run once on entering fake-around;
                        // ResetState sets it again, so the next run recomputes the count from
                        // curProfess.
                        mCurState1 = false;
                        if (SingletonO<UserData>.Instance.curProfess==1)  //只有红1的隔扇，绕三次框
                        {
                            MaxAroundCount = 3;
                        }
                        else if (SingletonO<UserData>.Instance.curProfess == 2)  //只有红2的隔扇，绕两次框
                        {
                            MaxAroundCount = 2;
                        }
                        else
                        {
                            MaxAroundCount = 1;              //红3和黑1隔扇绕一次
                        }
                        // Worked values: curProfess 1 first gives 3, which this clamp lowers to 2;
                        // curProfess 2 gives 2; any other value gives 1. After set-up
                        // MaxAroundCount is therefore 1 or 2.
                        if (MaxAroundCount > 2)  MaxAroundCount = 2;   //不能绕三次，只能绕2次
                        mCurrentAround = 0;
                        // mAroundDir is set to Min just before the test, so set-up posts LEFT and
                        // sends PressKey_Left; in the two-turn mode the first turn skill seen then
                        // overwrites mAroundDir.
                        mAroundDir = AroundDir.Min;
                        if (mAroundDir == AroundDir.Min)
                        {
					        PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_LEFT, 0.3f, null, true), true);
                            if (guide != null && guide.UpdateTrainStep != null)
                            {
                                guide.UpdateTrainStep.call((int)TrainStepType.PressKey_Left);
                            }
                        }
                        else
                        {
					        PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_RIGHT, 0.3f, null, true), true);
                            if (MaxAroundCount == 3)
                            {
                                if (guide != null && guide.UpdateTrainStep != null)
                                {
                                    guide.UpdateTrainStep.call((int)TrainStepType.LeftOrRight_Three);
                                }
                            }
                            else if (MaxAroundCount == 2)
                            {
                                if (guide != null && guide.UpdateTrainStep != null)
                                {
                                    guide.UpdateTrainStep.call((int)TrainStepType.LeftOrRight_Two);
                                }
                            }
                            else
                            {
                                if (guide != null && guide.UpdateTrainStep != null)
                                {
                                    guide.UpdateTrainStep.call((int)TrainStepType.PressKey_Right);
                                }
                            }
                        }
                    }

                    // From here on, each tick reads the character's mCurStateType to advance the
                    // sequence. The last step in each mode is a single D press that also starts
                    // the 0.3 s timer handled at the end of GenEvents.
                    if (MaxAroundCount == 1)  //绕筐一次
                    {
                        // With one turn, any of the four DirveInURTurn skill types triggers the D
                        // press at once.
                        if (ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnNearLeft
                            || ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnFarLeft
                            || ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnNearRight
                            || ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnFarRight
                            )
                        {
                            // canPress_D goes back to true only in ResetState, since SetCanPress_D
                            // only sends a guide step; this allows at most one D press per reset
                            // across all modes.
                            if (canPress_D)
                            {
                                canPress_D = false;
                                mCloseW = true;
                                // Equal timestamps start the timer: mLastTime keeps the press
                                // time, and mCurrentTime is refreshed on each tick below.
                                mCurrentTime = mLastTime = Time.realtimeSinceStartup;
                                PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 2, SetCanPress_D, true), false);
                            }
                        }
                    }
                    else if (MaxAroundCount == 2)  //绕框2次
                    {
                        // Two turns, first stage: the side of the first turn skill seen decides
                        // what follows. A left turn sets mAroundDir to Right and posts LEFT; a
                        // right turn sets Min and posts RIGHT. Either way mCurrentAround moves to
                        // 1; other skill types leave it at 0 and the tick does nothing here.
                        if (mCurrentAround == 0)
                        {
                            if (ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnNearLeft || ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnFarLeft)
                            {
                                mCurrentAround = 1;
                                mAroundDir = AroundDir.Right;
                                PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_LEFT, 1), true);
                            }
                            else if (ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnFarRight || ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnNearRight)
                            {
                                mCurrentAround = 1;
                                mAroundDir = AroundDir.Min;
                                PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_RIGHT, 1), true);
                            }
                        }
                        else if (mCurrentAround == 1)
                        {
                            // Second stage: D is posted only when a turn on the other side shows
                            // up. For example, a left turn first gives mAroundDir Right, and a
                            // later right turn then triggers D.
                            if (mAroundDir == AroundDir.Min)
                            {
                                if (ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnNearLeft || ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnFarLeft)
                                {
                                    if (canPress_D)
                                    {
                                        canPress_D = false;
                                        mCloseW = true;
                                        mCurrentTime = mLastTime = Time.realtimeSinceStartup;
                                        PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 2, SetCanPress_D, false), false);
                                    }
                                }
                            }
                            else if (mAroundDir == AroundDir.Right)
                            {
                                if (ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnFarRight || ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnNearRight)
                                {
                                    if (canPress_D)
                                    {
                                        canPress_D = false;
                                        mCloseW = true;
                                        mCurrentTime = mLastTime = Time.realtimeSinceStartup;
                                        PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 2, SetCanPress_D, false), false);
                                    }
                                }
                            }
                        }
                    }
                    else  //绕框三次的情况
                    {
                        // Handles a MaxAroundCount other than 1 or 2. The first stage mirrors the
                        // two-turn one but posts the opposite side's key (a left turn posts
                        // RIGHT). The second stage waits for a turn on the same side as the first
                        // before posting D.
                        if (mCurrentAround == 0)
                        {
                            if (ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnNearLeft || ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnFarLeft)
                            {
                                mCurrentAround = 1;
                                mAroundDir = AroundDir.Right;
                                PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_RIGHT, 1), true);
                            }
                            else if (ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnFarRight || ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnNearRight)
                            {
                                mCurrentAround = 1;
                                mAroundDir = AroundDir.Min;
                                PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_LEFT, 1), true);
                            }
                        }
                        else if (mCurrentAround == 1)
                        {
                            if (mAroundDir == AroundDir.Min)
                            {
                                if (ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnFarRight || ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnNearRight)
                                {
                                    if (canPress_D)
                                    {
                                        canPress_D = false;
                                        mCloseW = true;
                                        mCurrentTime = mLastTime = Time.realtimeSinceStartup;
                                        PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 2, SetCanPress_D, true), false);
                                    }
                                }
                            }
                            else if (mAroundDir == AroundDir.Right)
                            {
                                if (ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnNearLeft || ME.mCurStateType == CharSkillTypeEnum.DirveInURTurnFarLeft)
                                {
                                    if (canPress_D)
                                    {
                                        canPress_D = false;
                                        mCloseW = true;
                                        mCurrentTime = mLastTime = Time.realtimeSinceStartup;
                                        PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 2, SetCanPress_D, true), false);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
            {
                //do you what to do with your owen hands
            }
            // Once mCloseW is set, this check runs every tick whatever the ball state. Example: D
            // posted at 12.00 s; a tick at 12.25 s does nothing, while a tick at 12.31 s (0.31 >
            // 0.3) sends the release and cancel-aiming steps in that order and clears the timer.
            if (mCloseW)
            {
                mCurrentTime = Time.realtimeSinceStartup;
                if (Math.Abs(mCurrentTime - mLastTime) > 0.3f)
                {
                    mCloseW = false;
                    //取消持球
                    if (guide != null && guide.UpdateTrainStep != null)
                    {
                        guide.UpdateTrainStep.call((int)TrainStepType.WaitForPlayerReleaseBoard);
                    }
                    //取消瞄筐
                    if (guide != null && guide.UpdateTrainStep !=null )
                    {
                        guide.UpdateTrainStep.call((int)TrainStepType.WaitForPlayerCancelAiming);
                    }
                    mCurrentTime = mLastTime = 0;
                }
            }
        }

        public ActualSituationTurnedAI()
        {

        }

        /// <summary>
        /// Cached on the first GenEvents that finds a character; ResetState does not clear it.
        /// </summary>
        Character ME;
        int MaxAroundCount;  //绕筐的最大次数
        int mCurrentAround;  //当前绕的次数
        AroundDir mAroundDir;  //绕筐方向
        /// <summary>
        /// Set when D is posted; drives the 0.3 s timer at the end of GenEvents.
        /// </summary>
        bool mCloseW;

        bool canPress_W = true;
        bool canPress_D = true;
        float mCurrentTime;
        float mLastTime;

        /// <summary>
        /// Callback for the D press: sends the PressKey_D guide step and does not re-arm
        /// canPress_D.
        /// </summary>
        void SetCanPress_D()
        {
            if (guide != null && guide.UpdateTrainStep != null)
            {
                guide.UpdateTrainStep.call((int)TrainStepType.PressKey_D);
            }
        }

        void SetCanPress_W()
        {
        }
        bool mCurState1 = true;
        /// <summary>
        /// Re-arms the one-shot flags and the turn sequence. MaxAroundCount, ME and the timestamps
        /// keep their values; MaxAroundCount is recomputed when mCurState1 next triggers set-up.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();
            mCurState1 = true;
            canPress_D = true;
            canPress_W = true;
            mCurrentAround = 0;
            mAroundDir = AroundDir.None;
            mCloseW = false;
        }
        public override void Init()
        {
            base.Init();
            selfType = AIType.ACTUALSITUATIONTURNED;
        }
    }
}
