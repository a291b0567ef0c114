/*
 * Drives the local character as a defender against the first enemy in the character manager during
 * guided training. On each GenEvents call it recomputes a spot half a unit beside the enemy, on
 * the side the local character is on. While the enemy holds the ball, the character walks to that
 * spot and then holds A, updating the guide; when the local character holds the ball instead, it
 * taps D once. Seeing the enemy shoot starts a 0.3 second real-time timer, and when it runs out
 * the character returns to standing. Init must run before GenEvents, since it picks the enemy that
 * GenEvents needs.
 */
using UnityEngine;
using Cmd;

namespace SimpleAI
{
    public class InterferenceAI : BaseAI
    {
        private Character ME;
        private Character enemy;

        private bool canPress_A = true;
        private bool canPress_D = true;

        /// <summary>
        /// Target spot beside the enemy. Only x and z are ever written, so y stays at 0.
        /// </summary>
        private Vector3 InterferencePos = Vector3.zero;
        /// <summary>
        /// Latches once the character is within one unit of the spot, which switches it from
        /// walking to pressing A.
        /// </summary>
        private bool HasGetPos;

        float mCurrentTime;
        float mLastTime;
        bool mPress;
        public InterferenceAI()
            : base()
        {
        }

        void SetCanPress_D()
        {
        }

        void SetCanPress_A()
        {
        }

        public override void ResetState()
        {
            base.ResetState();
            canPress_D = true;
            canPress_A = true;
            mPress = false;
            // Dropping the pending A key-down stops a 20 second A press from outliving the reset.
            ClearSpecKeyDownEvent(KeyCodeType.KEYCODE_A);
        }

        public override void Init()
        {
            base.Init();
            selfType = AIType.INTERFERENCE;

            // With no enemies the method returns early and enemy stays null, so each GenEvents
            // call then logs an error and does nothing.
            if (charManager.getAllEnemys().Count == 0)
            {
                Debug.Log("当前没有防守对象，状态错误");
                return;
            }
            enemy = charManager.getAllEnemys()[0];
        }

        protected override void GenEvents()
        {
            base.GenEvents();

            if(enemy == null)
            {
                Debug.LogError("防守对象不存在");
                return;
            }
            if (ME == null)
            {
                ME = charManager.GetMyCharacter();
            }

            if(ME == null)
            {
                return;
            }

            float distanceME;

            // The spot sits 0.5 toward the local character's side. With the enemy at x 4 and the
            // character at x 2, x becomes 3.5; with the character at x 6, x becomes 4.5.
            if (ME.mVecPos.x < enemy.mVecPos.x)
            {
                InterferencePos.x = enemy.mVecPos.x - 0.5f;
            }
            else
            {
                InterferencePos.x = enemy.mVecPos.x + 0.5f;
            }
            InterferencePos.z = enemy.mVecPos.z + 0.5f;
            if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_PASS)
            {
                
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL_SHOOT)
            {
                // After a shot both flags are re-armed, so the next possession walks to the spot
                // and presses A again.
                canPress_A = true;
                HasGetPos = false;
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_USEBALL)
            {
                if (ME.hasBall)
                {
                    if (canPress_D)          //技能点掉技能闪避
                    {
                        canPress_D = false;

                        PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 1f, SetCanPress_D, false));
                    }
                }
                else
                {
                    if (!HasGetPos)
                    {
                        // GetDistanceXZ ignores height. The character keeps moving until it is
                        // within 1 unit, and then HasGetPos latches.
                        distanceME = AIUtil.GetDistanceXZ(ME.mVecPos, InterferencePos);
                        if (distanceME > 1)
                        {
                            AIMovement(ME.mVecPos, InterferencePos);
                        }
                        else
                        {
                            HasGetPos = true;
                        }
                    }
                    else
                    {
                        if (canPress_A)
                        {
                            canPress_A = false;
                            //刷新挂机引导步骤
                            if (guide != null && guide.UpdateTrainStep != null)
                                guide.UpdateTrainStep.call(9);

                            PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_A, 20f, SetCanPress_A, true));

                            //固定下蹲方向
                            if (guide != null && guide.UpdateJoystickDir != null) guide.UpdateJoystickDir.call(0);
                        }
                    }
                }

                // While the enemy stays in its shoot state, both times are rewritten on every
                // call, so the 0.3 second count starts from the last call that saw the shot.
                if (enemy.mCurState == CHARACTER_STATE.STATE_SHOOT)
                {
                    mPress = true;
                    mCurrentTime = mLastTime = Time.realtimeSinceStartup;
                }
            }
            else if (SingletonO<BasketBall>.Instance.eBallState == BALL_STATE.STATE_LOSEBALL)
            {

            }


            if (mPress)
            {
                mCurrentTime = Time.realtimeSinceStartup;
                // Example: the shot was last seen at 10.0s of real time and this call runs at
                // 10.35s, giving 0.35 > 0.3. The timer clears and the character returns to
                // standing, with guide step 14 sent before and step 7 after. realtimeSinceStartup
                // is not scaled by Time.timeScale.
                if (Mathf.Abs(mCurrentTime - mLastTime) > 0.3f)
                {
                    mCurrentTime = mLastTime = 0;
                    mPress = false;
                    //缓冲停止动画
                    if (guide != null && guide.UpdateTrainStep != null)
                        guide.UpdateTrainStep.call(14);
                    ME.revToStandState();
                    //回到待机状态
                    if (guide != null && guide.UpdateTrainStep != null)
                        guide.UpdateTrainStep.call(7);
                }
            }

        }
    }
}
