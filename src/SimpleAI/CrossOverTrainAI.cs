/*
 * Runs a crossover drill for the player's character against the first enemy. If the character
 * lacks the ball and no reset has been sent yet, it sends TrainSkillResetPosCmd once and skips the
 * rest of that frame. While the ball is in play it walks to within 1.8 units of the enemy, then
 * stamps a time that makes the next frame post A and RIGHT together. A's callback, SetCanPress_A,
 * re-arms that cycle and, on its first call, hands input back to LUA_COMMON_INPUT_SRC and reports
 * EXITACTION. If the enemy gains the ball, the guide is reset and input is handed back at once.
 */
using UnityEngine;
using Cmd;

namespace SimpleAI
{
    public class CrossOverTrainAI : BaseAI
    {
        /// <summary>
        /// mGetBallTime holds the real time stamped when A is armed while mLastBallTime stays 0, so
        /// a gap between them marks a pending A+RIGHT post.
        /// </summary>
        private float mGetBallTime;
        private float mLastBallTime;
        //AI接近敌人的标志
        private bool HasGetPos = false;

        private bool HasSendRestCMD = false;
        /// <summary>
        /// Makes the input hand-back and EXITACTION in SetCanPress_A happen only on its first call
        /// after a reset.
        /// </summary>
        private bool ActionIsOver = false;
        Character enemy;


        bool canPress_A = true;

        public CrossOverTrainAI()
        {
        }

        void SetCanPress_A()
        {
            canPress_A = true;
            if (!ActionIsOver)
            {
                ActionIsOver = true;

                GameSysManager.ChangeAIInputSrc(LMAIInputSrc.LUA_COMMON_INPUT_SRC);


                if (guide != null)
                {
                    guide.UpdateTrainStep.call(AITrainStep.EXITACTION);
                }
            }
        }


        public override void ResetState()
        {
            base.ResetState();
            HasGetPos = false;
            ActionIsOver = false;
            canPress_A = true;
            enemy = null;
            HasSendRestCMD = false;
            mGetBallTime = 0;
            mLastBallTime = 0;
        }

        public override void Init()
        {
            base.Init();
            selfType = AIType.CROSSOVERTRAIN;
            HasSendRestCMD = false;
        }

        protected override void GenEvents()
        {
            base.GenEvents();


            Character tempChar = charManager.GetMyCharacter();
            if (tempChar == null)
                return;
            // Example: A armed at real time 12.3 with mLastBallTime 0 gives a gap of 12.3 > 1, so
            // the next call posts A and RIGHT and zeros both fields; they then stay equal until A
            // is armed again.
            if (Mathf.Abs(mGetBallTime - mLastBallTime) > 1)
            {
                if (guide != null)
                {
                    guide.UpdateTrainStep.call(AITrainStep.Step4_ButtonA);
                }

                PostKeyDown(
                                    new AIKeyDownEvent(
                                        KeyCodeType.KEYCODE_A, 1.5f, SetCanPress_A, false
                                    )
                               );

                PostKeyDown(
                          new AIKeyDownEvent(
                              KeyCodeType.KEYCODE_RIGHT, 1.5f, SetCanChangeDir, false
                          )
                     );

                mGetBallTime = 0;
                mLastBallTime = 0;
            }

            //离开下个脚步时，重置玩家的位置
            if (!HasSendRestCMD && !charManager.GetMyCharacter().hasBall)
            {
                TrainSkillResetPosCmd mCMD = new TrainSkillResetPosCmd();
                SingletonO<NetClient>.Instance.Client_SendCommand<TrainSkillResetPosCmd>((ushort)Cmd.Command.TRAIN_USER_PROTOCMD, 124, mCMD, false);

                HasSendRestCMD = true;

                return;
            }

            if (BasketBall.Instance.eBallState == BALL_STATE.STATE_USEBALL)
            {
                if (charManager.getAllEnemys(0).Count == 0)
                {
                    Debug.Log("当前没有防守对象，状态错误");
                    return;
                }
                // Always takes the first enemy, looked up again on every frame.
                enemy = charManager.getAllEnemys(0)[0];
                if (enemy.hasBall)
                {
                    //持球了就退出AI训练模式
                    if (guide != null)
                    {
                        guide.ResetGuide.call();
                    }
                    GameSysManager.ChangeAIInputSrc(LMAIInputSrc.LUA_COMMON_INPUT_SRC);

                    return;

                }

                if (!HasGetPos)
                {
                    float dis;

                    dis = AIUtil.GetDistanceXZ(tempChar.mVecPos, enemy.mVecPos);

                    // Beyond 1.8 units keep walking toward the enemy; inside that range, report
                    // Step3 and stop approaching.
                    if (dis > 1.8f)
                    {
                        AIMovement(tempChar.mVecPos, enemy.mVecPos);
                    }
                    else
                    {
                        if (guide != null)
                        {
                            guide.UpdateTrainStep.call(AITrainStep.Step3_CharacterUseBall);
                        }
                        HasGetPos = true;
                    }
                }
                else
                {
                    if (canPress_A)
                    {
                        // Cleared here and set back by SetCanPress_A, so the A+RIGHT cycle repeats
                        // each time A's event calls back.
                        canPress_A = false;

                        if (guide != null)
                        {
                            guide.UpdateStepFunc.call(1);
                        }


                        mGetBallTime = Time.realtimeSinceStartup;
                    }

                }
            }

        }
    }



}
