/*
 * While the character from GetMyCharacter holds the ball in STATE_USEBALL, this posts A once with
 * the PassInterception guide step and a direction key from GetKeyCodeTypeByPos. It then waits for
 * a crossover skill and presses S shortly after it. The crossover check refreshes a timestamp
 * every tick, and a 0.3 s timer at the end of GenEvents posts S with its guide steps. All three
 * one-shot flags are re-armed only by ResetState.
 */
using UnityEngine;
using Cmd;

namespace SimpleAI
{
    public class AfterPassAI : BaseAI
    {

        protected override void GenEvents()
        {
            base.GenEvents();
            if (ME == null)
            {
                ME = charManager.GetMyCharacter();
            }
            if (ME == null) return;
            if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_PASS)
            {
                //do nothing
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_SHOOT)
            {
                //do nothing
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL)
            {
                if (charManager.isCharHaveBall(ME.mID))
                {
                    // This block runs at most once per reset: canPress_A returns to true only in
                    // ResetState, because SetCanChangeA has an empty body.
                    if (canPress_A)
                    {
                        //让之前的AI失效
                        ClearMoveEvent(false);
                        canPress_A = false;
                        PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_A, 0.5f, SetCanChangeA), false);
                        if (guide != null && guide.UpdateTrainStep != null)
                        {
                            guide.UpdateTrainStep.call((int)TrainStepType.PassInterception);
                        }
                        KeyCodeType _keyCodeType = AIUtil.GetKeyCodeTypeByPos(ME.mVecPos, SingletonO<Basketery>.Instance.GetRimPositon(), false);
                        if (KeyMoveEvent == null || _keyCodeType != KeyMoveEvent.KeyCode)
                        {
                            // canChangeDir2 is re-armed only by ResetState, so there is at most
                            // one direction press per reset.
                            if (canChangeDir2)
                            {
                                canChangeDir2 = false;
                                PostKeyDown(new AIKeyDownEvent(_keyCodeType, 0.5f, SetCanChangeDir2, true), true);
                            }
                        }
                    }

                    // mLastTime is rewritten on every tick spent in a crossover skill, so the 0.3
                    // s below counts from the last such tick. For example, crossover ticks until
                    // 4.10 s mean S fires on the first tick after 4.40 s.
                    if (ME.mCurStateType == CharSkillTypeEnum.CrossOverChangeLeft || ME.mCurStateType == CharSkillTypeEnum.CrossOverChangeRight)
                    {
                        mPressS = true;
                        mCurrentTime = mLastTime = Time.realtimeSinceStartup;
                    }
                }
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
            {
                //do nothing
            }

            if (mPressS)
            {
                mCurrentTime = Time.realtimeSinceStartup;
                if (Mathf.Abs(mCurrentTime - mLastTime) > 0.3f)
                {
                    mCurrentTime = mLastTime = 0;
                    mPressS = false;
                    // canPress_S limits S to one press per reset; later crossovers still run the
                    // timer but post nothing.
                    if (canPress_S)
                    {
                        canPress_S = false;
                        if (guide != null && guide.UpdateTrainStep != null)
                        {
                            guide.UpdateTrainStep.call((int)TrainStepType.PressDown_S);
                        }
                        PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_S, 0.5f, SetCanPress_S, true), false);
                    }
                }
            }
        }

        public AfterPassAI()
        {

        }

        bool canPress_A = true;
        bool canPress_S = true;
        bool canChangeDir2 = true;
        float mCurrentTime;
        float mLastTime;
        Character ME;
        bool mPressS;
        void SetCanChangeA()
        {
        }
        void SetCanChangeDir2()
        {
        }

        /// <summary>
        /// Callback for the S press: sends PressKey_D and sets the guide joystick direction to
        /// None.
        /// </summary>
        void SetCanPress_S()
        {
            if (guide != null && guide.UpdateTrainStep != null)
            {
                guide.UpdateTrainStep.call((int)TrainStepType.PressKey_D);
            }
            if (guide != null && guide.UpdateJoystickDir != null)
            {
                guide.UpdateJoystickDir.call((int)JoysticDir.None);
            }
        }
        /// <summary>
        /// mPressS and the timestamps keep their values.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();
            canPress_A = true;
            canPress_S = true;
            canChangeDir2 = true;
        }
        public override void Init()
        {
            base.Init();
            selfType = AIType.AFTERPASSING;
        }
    }
}
