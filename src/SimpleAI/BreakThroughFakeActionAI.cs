/*
 * Scripted ball-handling demo for the player's character. After a one-second start delay it
 * presses A once, then reacts to the character's skill state. A crossover state picks a direction
 * key toward the rim via GetKeyCodeTypeByVec with KEYDIR.LEFT and moves mStep from 0 to 1. A left
 * or right drive state that follows posts the opposite arrow key and starts a one-second real-time
 * timer. When that timer lapses, SetCanPress_D clears movement, returns the character to standing,
 * reports EXITACTION and resets the joystick direction. The latches canPress_A and canChangeDir2
 * make the A press and the crossover key fire once per ResetState.
 */
using UnityEngine;
using Cmd;

namespace SimpleAI
{
    //持球教学用的AI
    public class BreakThroughFakeActionAI : BaseAI
    {
        Character ME;
        bool canPress_A = true;
        bool canPress_D = true;

        AroundDir mDir;

        //动作上的事件，需要单独按键按下持续一定时间
        //按键按下时才会触发
        float mCurrentTime;
        float mLastTime;
        bool mPressD = false;

        //控制A交叉的的变量
        float mCurrentTime2;
        float mLastTime2;
        /// <summary>
        /// False until the start delay has run; while false, GenEvents returns before
        /// base.GenEvents, so nothing is generated.
        /// </summary>
        bool mPressD2 = false;
        bool canChangeDir2 = true;


        public BreakThroughFakeActionAI()
        {
        }

        /// <summary>
        /// Ends the demo once the drive timer lapses: clears queued movement, returns the character
        /// to standing, then tells the guide EXITACTION and joystick direction 0.
        /// </summary>
        void SetCanPress_D()
        {
            ClearMoveEvent();
            if (ME != null)
            {
                ME.revToStandState();
            }

            if (guide != null && guide.UpdateTrainStep != null)
            {
                guide.UpdateTrainStep.call(AITrainStep.EXITACTION);
            }

            if (guide != null && guide.UpdateJoystickDir != null)
            {
                guide.UpdateJoystickDir.call(0);
            }
        }

        /// <summary>
        /// Stage counter: 0 before the crossover, 1 after its direction key is posted, 2 once a
        /// left drive has posted its RIGHT key. ResetState returns it to 0.
        /// </summary>
        int mStep;
        public override void ResetState()
        {
            base.ResetState();
            canPress_A = true;
            mPressD = false;
            canChangeDir2 = true;

            mPressD2 = false;
            // Zeroing both stamps restarts the one-second start delay after every reset.
            mCurrentTime2 = mLastTime2 = 0;

            mStep = 0;
        }


        public override void Init()
        {
            base.Init();
            selfType = AIType.BREAKTHROUGHTHEFAKEACTION;

            mPressD2 = false;
            mCurrentTime2 = mLastTime2 = 0;

        }

        protected override void GenEvents()
        {
            // Start delay: mCurrentTime2 adds each frame's Time.deltaTime starting from 0. At 60
            // fps it passes 1 after about 61 frames; then both are zeroed and mPressD2 opens the
            // gate.
            if (mPressD2 == false)
            {
                mCurrentTime2 += Time.deltaTime;
                if (Mathf.Abs(mCurrentTime2 - mLastTime2) > 1)
                {
                    mCurrentTime2 = mLastTime2 = 0;
                    mPressD2 = true;
                }
                else
                {
                    return;
                }
            }

            base.GenEvents();

            if (ME == null)
            {
                ME = charManager.GetMyCharacter();
            }

            if (ME == null)
            {
                return;
            }

            if (BasketBall.Instance.eBallState == BALL_STATE.STATE_USEBALL_PASS)
            {
                //传球
            }
            else if (BasketBall.Instance.eBallState == BALL_STATE.STATE_USEBALL_SHOOT)
            {

            }
            else if (BasketBall.Instance.eBallState == BALL_STATE.STATE_USEBALL)
            {
                if (charManager.isCharHaveBall(ME.mID))
                {

                    //进入贴人的阶段，按A键
                    if (canPress_A)
                    {
                        ClearMoveEvent();
                  
                        // Only ResetState sets this back, so A is posted once per run.
                        canPress_A = false;

                        PostKeyDown(
                               new AIKeyDownEvent(
                                   KeyCodeType.KEYCODE_A, 0.5f, null, false
                               )
                          );

                      

                        if (guide != null && guide.UpdateTrainStep != null)
                        {
                            guide.UpdateTrainStep.call(AITrainStep.Step4_ButtonA);
                        }

                    }

                    //等待进入了假动作的状态了
                    if (ME.mCurStateType == CharSkillTypeEnum.CrossOverChangeLeft || ME.mCurStateType == CharSkillTypeEnum.CrossOverChangeRight)
                    {
                        if (canChangeDir2)
                        {
                            canChangeDir2 = false;

                            mDir = AroundDir.Min;
                            // Direction toward the rim, computed with KEYDIR.LEFT; when the move
                            // event in flight already carries that key, no new event is posted.
                            KeyCodeType mKeyCode = AIUtil.GetKeyCodeTypeByVec(ME.mVecPos, Basketery.Instance.GetRimPositon(), KEYDIR.LEFT);

                            if (KeyMoveEvent != null && mKeyCode == KeyMoveEvent.KeyCode)
                            {

                            }
                            else
                            {
                                PostKeyDown(
                                        new AIKeyDownEvent(
                                            mKeyCode, 2, null, false
                                        )
                                   );
                            }

                            

                            // mStep 1 arms the drive branches below; canChangeDir2 keeps this
                            // block from running again until ResetState.
                            mStep = 1;
                        }
                    }
                    else if (ME.mCurStateType == CharSkillTypeEnum.DirveInLeftVictory
                        || ME.mCurStateType == CharSkillTypeEnum.DirveInSwap2Left)
                    {
                        // Only the first frame in a left drive posts RIGHT and starts the timer;
                        // mStep 2 stops repeats.
                        if (mStep == 1)
                        {
                            PostKeyDown(
                                    new AIKeyDownEvent(
                                        KeyCodeType.KEYCODE_RIGHT, 1f, null, false
                                    )
                               );

                            // The mPressD check keeps a later drive frame from restarting a timer
                            // that is already running.
                            if (mPressD == false)
                            {
                                mPressD = true;
                                mCurrentTime = mLastTime = Time.realtimeSinceStartup;
                            }



                            mStep = 2;
                        }

                       
                    }
                    else if (ME.mCurStateType == CharSkillTypeEnum.DirveInRightVictory
                        || ME.mCurStateType == CharSkillTypeEnum.DirveInSwap2Right)
                    {
                        // Mirror of the left branch: a right drive posts LEFT and starts the same
                        // timer.
                        if (mStep == 1)
                        {
                            PostKeyDown(
                                   new AIKeyDownEvent(
                                       KeyCodeType.KEYCODE_LEFT, 1f, null, false
                                   )
                              );


                            if (mPressD == false)
                            {
                                mPressD = true;
                                mCurrentTime = mLastTime = Time.realtimeSinceStartup;
                            }


                        }

                        
                    }


                }

            }
            else if (BasketBall.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
            {

            }

            if (mPressD)
            {
                mCurrentTime = Time.realtimeSinceStartup;
                // Uses real time, so the timer lapses one second after the first drive frame
                // whatever the time scale.
                if (Mathf.Abs(mCurrentTime - mLastTime) > 1f)
                {
                    // Zeroing the stamps and clearing mPressD makes the end sequence run once.
                    mCurrentTime = mLastTime = 0;
                    mPressD = false;

                    SetCanPress_D();

                }
            }

        }




    }

}
