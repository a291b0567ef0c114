/*
 * Drives the player's character in a steal drill against the first enemy picked at Init. Each
 * GenEvents call recomputes a blocking spot beside that enemy and, while the ball is in plain
 * possession, walks toward it until within one unit. Once there, a real (non-fake) enemy shot arms
 * a short real-time timer. When the timer lapses, the guide gets step 2 and a D press is posted;
 * its callback posts a second D press whose callback reports EXITACTION. ResetState clears the
 * arrival flag, the timer flag and the D latch so the drill can run again.
 */
using UnityEngine;

namespace SimpleAI
{
    //抢断练习
    public class BlocksStealsAI : BaseAI
    {
        Character ME;
        Character enemy;

        /// <summary>
        /// Set once the character reaches BlockedPos; from then on it stops walking and only
        /// watches for the enemy's shot. Cleared by ResetState.
        /// </summary>
        bool HasGetPos = false;

        //动作上的事件，需要单独按键按下持续一定时间
        //按键按下时才会触发
        float mCurrentTime;
        float mLastTime;
        bool mPressD = false;

        public BlocksStealsAI()
        {
        }

        void SetActionOver()
        {
            if (guide != null && guide.UpdateTrainStep != null)
            {
                guide.UpdateTrainStep.call(AITrainStep.EXITACTION);
            }
        }

        /// <summary>
        /// Latch so the D chain is posted once per run; only ResetState sets it back.
        /// </summary>
        bool canPress_D = true;
        /// <summary>
        /// Callback of the first D event: chains a second D event whose callback, SetActionOver,
        /// tells the guide the action is over.
        /// </summary>
        void SetCanPress_D()
        {
            PostKeyDown(
                new AIKeyDownEvent(
                   KeyCodeType.KEYCODE_D, 0.1f, SetActionOver, true
                )
                );
        }

        /// <summary>
        /// Only x and z are written in GenEvents, so y stays 0; the distance check uses XZ only, so
        /// y plays no part.
        /// </summary>
        Vector3 BlockedPos = Vector3.zero;

        public override void ResetState()
        {
            base.ResetState();
            mPressD = false;
            canPress_D = true;
            HasGetPos = false;
        }

        public override void Init()
        {
            base.Init();
            selfType = AIType.BLOCKSSTEALS;
            // With no enemy, enemy stays null, so every GenEvents call logs an error and returns.
            if (charManager.getAllEnemys(0).Count == 0)
            {
                Debug.Log("当前没有防守对象，状态错误");
                return;
            }
            enemy = charManager.getAllEnemys(0)[0];
        }

        protected override void GenEvents()
        {
            base.GenEvents();

            if (enemy == null)
            {
                Debug.LogError("防守对象不存在");
                return;
            }

            if (ME == null)
            {
                ME = charManager.GetMyCharacter();
            }

            if (ME == null)
            {
                return;
            }

            float dis;

            Vector3 mPosition = ME.mVecPos;

            //如果自己的X轴坐标小于敌人的
            //那么阻挡X轴坐标的计算方式要小0.5，否则要大0.5
            if (mPosition.x < enemy.mVecPos.x)
            {
                // Example: enemy x 3 and own x 1 gives 2.5, and own x 5 gives 3.5, so the spot is
                // on the side the character already stands; z is enemy z + 0.5.
                BlockedPos.x = enemy.mVecPos.x - 0.5f;
            }
            else
            {
                BlockedPos.x = enemy.mVecPos.x + 0.5f;
            }

            BlockedPos.z = enemy.mVecPos.z + 0.5f;

            if (BasketBall.Instance.eBallState == BALL_STATE.STATE_USEBALL_PASS)
            {
                //传球
            }
            else if (BasketBall.Instance.eBallState == BALL_STATE.STATE_USEBALL_SHOOT)
            {

            }
            else if (BasketBall.Instance.eBallState == BALL_STATE.STATE_USEBALL)
            {
                if (!HasGetPos)
                {
                    dis = AIUtil.GetDistanceXZ(ME.mVecPos, BlockedPos);

                    // Beyond one unit keep walking; within it, mark arrival and send joystick
                    // direction 0 to the guide.
                    if (dis > 1f)
                    {
                        AIMovement(mPosition, BlockedPos);
                    }
                    else
                    {
                        HasGetPos = true;
                        if (guide != null && guide.UpdateJoystickDir != null)
                        {
                            guide.UpdateJoystickDir.call(0);
                        }
                    }

                   
                }
                else
                {
                    if (enemy.mCurState == Cmd.CHARACTER_STATE.STATE_SHOOT && enemy.IsFakeShoot == false)
                    {
                        mPressD = true;

                        // Both stamps are refreshed on every frame the enemy stays in a real shot,
                        // so the timer below only lapses 0.1 s after that state ends or the ball
                        // state changes.
                        mCurrentTime = mLastTime = Time.realtimeSinceStartup;
                    }
                }

            }
            else if (BasketBall.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
            {

            }

            if (mPressD)
            {
                // On the frame that armed the timer the gap is near zero, so the D press comes on
                // a later frame.
                mCurrentTime = Time.realtimeSinceStartup;
                if (Mathf.Abs(mCurrentTime - mLastTime) > 0.1f)
                {
                    mPressD = false;

               
                    if (guide != null && guide.UpdateTrainStep != null)
                    {
                        guide.UpdateTrainStep.call(2);
                    }

                    // Keeps the D chain from being posted again if another shot re-arms the timer.
                    if (canPress_D)
                    {
                        canPress_D = false;
                        PostKeyDown(
                                new AIKeyDownEvent(
                                    KeyCodeType.KEYCODE_D, 0.1f, SetCanPress_D, true
                                )
                           );
                    }

                }
            }

        }
    }

}
