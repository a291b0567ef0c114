/*
 * Moves the character from GetMyCharacter to the first enemy's ground position. It then waits for
 * that enemy to take a shot that is not a fake and posts D once 0.3 s of shooting time has built
 * up. BlockedPos doubles as a not-yet-captured marker: while it equals Vector3.zero, the enemy
 * position is read again. Arrival is latched in HasArricedBasketry. The D callback sends a guide
 * step and switches the AI input source to LUA_COMMON_INPUT_SRC.
 */
using UnityEngine;
using Cmd;

namespace SimpleAI
{
    //盖帽
    public class BlockAI : BaseAI
    {
        Character menemy;

        Vector3 BlockedPos = Vector3.zero;     //进攻方所在的方位

        bool HasShowD;
        bool HasShoot;

        float mCurrentTime;
        float mLastTime;

        bool HasArricedBasketry;

        bool ActionHasOver;     //动作是否完成


        void SetCanPress_D()
        {
            // Runs its body only once: ActionHasOver is set here, and nothing in this class clears
            // it.
            if (!ActionHasOver)
            {
                ActionHasOver = true;

                canPress_D = true;
                //上一次的盖帽状态已经完成了
                HasShowD = false;
                HasShoot = false;
                GameSysManager.ChangeAIInputSrc(LMAIInputSrc.LUA_COMMON_INPUT_SRC);
                if (guide != null)
                {
                    guide.UpdateTrainStep.call((int)TrainStepType.PressKey_D);
                }
                    
            }
        }

        /// <summary>
        /// HasArricedBasketry and ActionHasOver keep their values.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();
            BlockedPos = Vector3.zero;
            canPress_D = true;
            //上一次的盖帽状态已经完成了
            HasShowD = false;
            HasShoot = false;
            menemy = null;
            mCurrentTime = 0;
            mLastTime = 0;
        }

        protected override void GenEvents()
        {
            base.GenEvents();
            Character ME = charManager.GetMyCharacter();
            if (ME == null)
                return;
            // Only x and z of the enemy are kept, with y forced to 0, so the approach below works
            // on the ground plane.
            if (BlockedPos == Vector3.zero)
            {
                if (charManager.getAllEnemys(0).Count == 0)
                {
                    return;
                }
                menemy = charManager.getAllEnemys(0)[0];
                BlockedPos.x = menemy.mVecPos.x;
                BlockedPos.y = 0;
                BlockedPos.z = menemy.mVecPos.z;
            }

            if (!HasArricedBasketry)
            {
                float distance = AIUtil.GetDistanceXZ(ME.mVecPos, BlockedPos);
                // Example: 3.0 away keeps moving and ends the tick; 1.0 away stops the move,
                // latches arrival and sends PlayerBlocking once.
                if (distance > 1.2f)
                {
                    AIMovement(ME.mVecPos, BlockedPos);
                    return;
                }
                else
                {
                    ClearMoveEvent(false);
                    HasArricedBasketry = true;
                    if (guide != null)
                    {
                        guide.UpdateTrainStep.call((int)TrainStepType.PlayerBlocking);
                    }
                }
            }
            if (menemy.mCurState == CHARACTER_STATE.STATE_SHOOT)
            {
                if (!menemy.IsFakeShoot)
                {
                    if (!HasShowD)
                    {
                        HasShowD = true;
                        if (guide != null)
                        {
                            guide.UpdateTrainStep.call((int)TrainStepType.PressKey_Down);
                        }
                    }
                    // mCurrentTime adds frame time on each shooting tick while mLastTime stays 0,
                    // so D fires once 0.3 s of shooting has built up; only ResetState sets these
                    // back to 0.
                    mCurrentTime += Time.deltaTime;
                    //0.3秒后放开D键
                    if (Mathf.Abs(mCurrentTime - mLastTime) >= 0.3f)
                    {
                        if (canPress_D)
                        {
                            canPress_D = false;
                            PostKeyDown(new AIKeyDownEvent(KeyCodeType.KEYCODE_D, 0.5f, SetCanPress_D, true), false);
                        }
                        // Clearing BlockedPos makes the next tick re-read the first enemy;
                        // HasArricedBasketry stays true, so no new approach runs.
                        BlockedPos = Vector3.zero;
                    }
                }
            }
        }
        bool canPress_D = true;
        public BlockAI()
        {

        }
        public override void Init()
        {
            base.Init();
            selfType = AIType.BLOCKAI;
        }
    }
}
