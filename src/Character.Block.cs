/*
 * Decides whether this character's block against a shooting opponent succeeds, then turns the
 * result into a block animation, a network command and, on failure, an on-screen tip. Each
 * StateFlow_Block*Request method reads the shooter's state, skill type and elapsed time, measures
 * angle and distance against the rim, and checks them against a stat-derived reach from the
 * LENGTH_* formulas and a time window from the shooter's animation events. GetBlockSkill picks the
 * block type, and every request path ends in SendState_BlockAnim, either directly or through
 * SendBlockFailState; that call runs ExcBlockAction to set the movement curve and then sends
 * BLOCK_ANIM_CMD. Failure paths set FAIL_MSG_INDEX and guideType before sending, because the
 * command carries the first and the tip lookup uses the second. The rev* handlers replay incoming
 * block commands on remote characters, and StateFlow_BlockLoop and StateFlow_BlockEnd advance and
 * finish the animation.
 */
using UnityEngine;

public partial class Character {
    #region Block 相关
    /// <summary>
    /// Judges a block against a fake-around shot. Here enemydis is the distance from this character
    /// to the shooter, and mydir runs between the rim and the shooter. Both vectors come from
    /// GetLineVector3 with the shooter as the second argument, so their dot product compares the
    /// blocker's side with the rim's side.
    /// </summary>
    public void StateFlow_BlockFakeAroundRequest(Character pCharacter)
    {
        Cmd.CHARACTER_STATE shootEnemyState = pCharacter.mCurState;
        Cmd.CharSkillTypeEnum shootEnemyStateType = pCharacter.mCurStateType;
        bool mbansweresult = false;
        Vector3 enemypos = pCharacter.mVecPos;
        float enemydis = 0;
        float mydis = 0;
        // enemydis is filled by this call and later bounds the reach test from below at 0.6 and
        // from above at BLOCK_BOUNDARY.
        Vector3 enemydir = GetLineVector3(mVecPos, enemypos, ref enemydis);
        Vector3 mydir = GetLineVector3(mRimPos, enemypos, ref mydis);
        // Only the sign of eMyAngle is used. A negative value means the blocker stands on the far
        // side from the rim and selects failure reason 1.
        float eMyAngle = Vector3.Dot(enemydir, mydir);
        Cmd.CharSkillTypeEnum eBlockType = GetBlockSkill(pCharacter);
        float BLOCK_BOUNDARY = LENGTH_FAKEAROUND_BLOCK(StatJump, StatBlock);
        float elapstime = pCharacter.GetElapsedTime();
        float BLOCK_START = 0;
        float BLOCK_END = 0;
        // The block window comes from the shooter's skill animation (MT_BLOCKTIMESTART and
        // MT_BLOCKTIMEEND), not from this character's own block skill.
        GetBlockTimeStartAndEnd((int)shootEnemyStateType, ref BLOCK_START, ref BLOCK_END);
        // All four tests must pass. For example, enemydis 0.5 fails the 0.6 minimum even when
        // angle and timing are fine, and elapsed time equal to BLOCK_END still counts, because
        // both window ends are inclusive.
        if (eMyAngle >= 0.0f && enemydis >= 0.6f && enemydis < BLOCK_BOUNDARY && elapstime >= BLOCK_START && elapstime <= BLOCK_END) {
            mbansweresult = true;
            // The type is upgraded before its MT_BLOCKBALL time is read, so the upgraded
            // animation's timing is what gets used.
            ReplaceBlockType(ref eBlockType);
            float blockFrame = getMagicEventTime((int)eBlockType, ActionKeyType.MT_BLOCKBALL);
            float shootFrame = getMagicEventTime((int)shootEnemyStateType, ActionKeyType.MT_SHOOTBALLOUT);
            // leftTime is how far past the ball's release the block event lands. With blockFrame
            // 0.3, shootFrame 0.5 and elapstime 0.35, it is 0.3 - 0.15 = 0.15 seconds into the
            // flight.
            float leftTime = blockFrame - (shootFrame - elapstime);
            Vector3 finalVec = Vector3.zero; Vector3 blockPos = Vector3.zero;
            // The ball position is predicted only while the shooter has not yet released the ball.
            // Otherwise the block still plays but is reported as failed with reason 3.
            if (elapstime < shootFrame) {
                blockPos = enemypos + mydir * 2.0f;
                Vector3 ballPos = getMagicEventBallPos((int)shootEnemyStateType, ActionKeyType.MT_SHOOTBALLOUT);
                // If GetShootBallPosByDeltaTime reports false, the target is 2 units along mydir
                // from the shooter, lifted to the release height of the shot's ball event.
                if (!SingletonO<BasketBall>.Instance.GetShootBallPosByDeltaTime(leftTime, ref finalVec, ballPos + enemypos)) {
                    finalVec = blockPos;
                    finalVec.y = ballPos.y;
                }
                blockPos = finalVec;
                mbansweresult = true;
            }
            else {
                FAIL_MSG_INDEX = 3;
                guideType = 146;
                blockPos = enemypos + mydir * 2.0f;
                mbansweresult = false;
            }
            RotateToShootEnemy(enemypos);
           // mBlockEnum must be set before SendState_BlockAnim, because both that method and
           // ExcBlockAction read it to build the command and the curve.
           mBlockEnum = eBlockType;
            Vector3 tgpos = blockPos;
            tgpos.y = 0.0f;
            SendState_BlockAnim(finalVec, tgpos, true,mbansweresult);
        }
        else {
            // Only one failure reason is recorded, tested in this order: facing, then distance,
            // then timing.
            if (eMyAngle < 0.0f) {
                FAIL_MSG_INDEX = 1;
                guideType = 143;
            }
            else if (0.6f > enemydis || enemydis > BLOCK_BOUNDARY) {
                FAIL_MSG_INDEX = 2;
                guideType = 144;
            }
            else if (BLOCK_START > elapstime || elapstime > BLOCK_END) {
                FAIL_MSG_INDEX = 3;
                if (BLOCK_START > elapstime) {
                    guideType = 145;
                }
                else {
                guideType = 146;
                }
            }
           mbansweresult = false;
            // A near miss within reach and on the rim side still plays a full block animation
            // toward the predicted ball, but sends it as unsuccessful. Anything else falls back to
            // SendBlockFailState.
            if (enemydis < BLOCK_BOUNDARY && eMyAngle >= 0.0f) {
                ReplaceBlockType(ref eBlockType);
                float blockFrame = getMagicEventTime((int)eBlockType, ActionKeyType.MT_BLOCKBALL);
                float shootFrame = getMagicEventTime((int)shootEnemyStateType, ActionKeyType.MT_SHOOTBALLOUT);
                float leftTime = blockFrame - (shootFrame - elapstime);
                Vector3 tgtPos = enemypos + mydir * 2f;
                Vector3 MyRecPos = Vector3.zero;
                Vector3 ballPos = getMagicEventBallPos((int)shootEnemyStateType, ActionKeyType.MT_SHOOTBALLOUT);
                if (!SingletonO<BasketBall>.Instance.GetShootBallPosByDeltaTime(leftTime, ref MyRecPos, ballPos + enemypos)) {
                    MyRecPos = tgtPos;
                }
                tgtPos = MyRecPos;
                tgtPos.y = 0f;
                RotateToShootEnemy(enemypos);
               mBlockEnum = eBlockType;
                SendState_BlockAnim(tgtPos, tgtPos, true, mbansweresult);
            }
            else{
                SendBlockFailState(eBlockType);
            }
        }
    }
    /// <summary>
    /// Judges a block against a layup. The reach test uses the blocker's sideways offset from the
    /// rim-to-shooter line instead of a straight distance, and the elapsed time comes from
    /// GetLayUpElapsedTime.
    /// </summary>
    public void StateFlow_BlockLayupRequest(Character pCharacter)
    {
        Cmd.CHARACTER_STATE shootEnemyState = pCharacter.mCurState;
        Cmd.CharSkillTypeEnum shootEnemyStateType = pCharacter.mCurStateType;
        bool mbansweresult = false;
        Vector3 enemypos = pCharacter.mVecPos;
        Vector3 enemydir;
        Vector3 mydir;
        float eMyAngle = 0.0f;
        float mydis = 0.0f;
        float enemydis = 0.0f;
        float mycross = 0f;
        enemydir = GetLineVector3(mRimPos, enemypos, ref enemydis);
        mydir = GetLineVector3(mVecPos, enemypos, ref mydis);
        eMyAngle = Vector3.Dot(enemydir, mydir);
        // mycross is |sin(angle)| * mydis, the part of mydis perpendicular to enemydir. Abs keeps
        // it non-negative, so only its upper bound BLOCK_BOUNDARY limits success.
        mycross = Mathf.Abs(Mathf.Sin(Vector3.Angle(enemydir, mydir) * Mathf.Deg2Rad)) * mydis;
        Cmd.CharSkillTypeEnum eBlockType = GetBlockSkill(pCharacter);
        // Two reaches apply: the dunk reach caps the sideways offset, and the larger front/back
        // dunk reach caps the blocker-to-shooter distance mydis.
        float BLOCK_BOUNDARY = LENGTH_DUNK_BLOCK(StatJump, StatBlock);
        float EXPAND_BOUNDARY = LENGTH_F_B_DUNK_BLOCK(StatJump, StatBlock);
        float elpastime = pCharacter.GetLayUpElapsedTime();
        float BLOCK_START = 0;
        float BLOCK_END = 0;
        GetBlockTimeStartAndEnd((int)shootEnemyStateType, ref BLOCK_START, ref BLOCK_END);
        if (eMyAngle >= 0.0f && mycross >= 0.0f && mycross <= BLOCK_BOUNDARY && mydis < EXPAND_BOUNDARY
            && elpastime >= BLOCK_START && elpastime <= BLOCK_END) {
            mbansweresult = true;
            ReplaceBlockType(ref eBlockType);
            float blockFrame = getMagicEventTime((int)eBlockType, ActionKeyType.MT_BLOCKBALL);
            float shootFrame = getMagicEventTime((int)shootEnemyStateType, ActionKeyType.MT_SHOOTBALLOUT);
            float leftTime = blockFrame - (shootFrame - elpastime);
            Vector3 blockBallPos = Vector3.zero;
           mBlockEnum = eBlockType;
            Vector3 finalVec;
            if (elpastime < shootFrame) {
                float tmpDis = 0f;
                finalVec = mRimPos + GetLineVector3(enemypos, mRimPos, ref tmpDis)*0.5f;
                Vector3 ballPos = getMagicEventBallPos((int)shootEnemyStateType, ActionKeyType.MT_SHOOTBALLOUT);
                SingletonO<BasketBall>.Instance.GetShootBallPosByDeltaTime(leftTime, ref blockBallPos, enemypos + ballPos);
                // Before release, both the sent ball position and the ground target become the
                // point 0.5 units from the Basketery centre toward the shooter.
                Vector3 center = enemypos - SingletonO<Basketery>.Instance.GetCenter(); 
                center.Normalize();
                blockBallPos = SingletonO<Basketery>.Instance.GetCenter() + center * 0.5f;
                finalVec = blockBallPos;
            }
            else {
                FAIL_MSG_INDEX = 3;
                guideType = 146;
                mbansweresult = false;
                finalVec = enemypos + mydir * 0.5f;
            }
            finalVec.y = 0;
            RotateToShootEnemy(enemypos);
            SendState_BlockAnim(blockBallPos, finalVec, true,  mbansweresult);
        }
        else {
            if (eMyAngle < 0.0f) {
                FAIL_MSG_INDEX = 1;
                guideType = 143;
            }
            else if (elpastime < COLL_BACK_FIX || elpastime > 0.4f) {
                FAIL_MSG_INDEX = 3;
                if (elpastime < COLL_BACK_FIX) {
                    guideType = 145;
                }else{
                guideType = 146;
                }
            }
            else if (mydis > EXPAND_BOUNDARY) {
                FAIL_MSG_INDEX = 2;
                guideType = 144;
            }
            mbansweresult = false;
           mBlockEnum = eBlockType;
            // The near-miss animation aims the ball point at the spot 0.5 from the Basketery
            // centre toward the shooter. The ground target is one unit from the blocker in that
            // spot's direction, flattened to y 0.
            if (mydis < EXPAND_BOUNDARY && eMyAngle >= 0.0f) {
                Vector3 center = enemypos - SingletonO<Basketery>.Instance.GetCenter();
                center.Normalize();
                Vector3 finalVec = SingletonO<Basketery>.Instance.GetCenter() + center * 0.5f;
                Vector3 recVec = finalVec;
                Vector3 clientRec = recVec - mVecPos;
                clientRec.Normalize();
                Vector3 clientVec = mVecPos + clientRec;
                clientVec.y = 0f;
                ReplaceBlockType(ref mBlockEnum);
                RotateToShootEnemy(enemypos);
                SendState_BlockAnim(finalVec, clientVec, true, mbansweresult);
            }
            else {
                SendBlockFailState(mBlockEnum);
            }
        }
    }
    /// <summary>
    /// Judges a block against a close-up shot, using flat vectors from the shooter to the blocker
    /// and from the shooter to the rim instead of GetLineVector3.
    /// </summary>
    public void StateFlow_BlockCloseupRequest(Character pCharacter) { 
        Cmd.CHARACTER_STATE shootEnemyState = pCharacter.mCurState;
        Cmd.CharSkillTypeEnum shootEnemyStateType = pCharacter.mCurStateType;
        bool mbansweresult = false;

        Vector3 enemypos = pCharacter.mVecPos;
        float elapstime = pCharacter.GetElapsedTime();
        Vector3 enemydir = mVecPos - enemypos;
        Vector3 mydir = mRimPos - enemypos;
        enemydir.y = 0;
        mydir.y = 0;
        // The dot product is taken before normalising. Normalising only rescales the vectors, so
        // the sign test gives the same answer either way.
        float eMyAngle = Vector3.Dot(enemydir, mydir);
        // mydis is the horizontal distance between blocker and shooter, since y was zeroed just
        // above.
        float mydis = enemydir.magnitude;
        enemydir.Normalize();
        mydir.Normalize();
        Cmd.CharSkillTypeEnum eBlockType = GetBlockSkill(pCharacter);
        float BLOCK_BOUNDARY = LENGTH_JUMP_BLOCK(StatJump, StatBlock);
        float BLOCK_START = 0;
        float BLOCK_END = 0;
        GetBlockTimeStartAndEnd((int)shootEnemyStateType, ref BLOCK_START, ref BLOCK_END);
        if (eMyAngle >= 0.0f && 0.6f <= mydis && mydis <= BLOCK_BOUNDARY
             && BLOCK_START <= elapstime && elapstime <= BLOCK_END) {
            ReplaceBlockType(ref eBlockType);
            mbansweresult = true;
            float blockFrame = getMagicEventTime((int)eBlockType, ActionKeyType.MT_BLOCKBALL);
            float shootFrame = getMagicEventTime((int)shootEnemyStateType, ActionKeyType.MT_SHOOTBALLOUT);
            float leftTime = blockFrame - (shootFrame - elapstime);
            Vector3 myrectPos = Vector3.zero;
            Vector3 tgtPos; 
            // Before release, the target is the predicted ball position. If prediction fails, it
            // is the point 2 units along mydir at the ball event's height.
            if (elapstime < shootFrame) {
                tgtPos = enemypos + mydir * 2.0f;
                Vector3 ballPos = getMagicEventBallPos((int)shootEnemyStateType, ActionKeyType.MT_SHOOTBALLOUT);
                if (!SingletonO<BasketBall>.Instance.GetShootBallPosByDeltaTime(leftTime, ref myrectPos, ballPos + enemypos)) {
                    myrectPos = tgtPos;
                    myrectPos.y = ballPos.y;
                }
                tgtPos = myrectPos;
            }
            else {
                FAIL_MSG_INDEX = 3;
                guideType = 146;
                tgtPos = enemypos + mydir * 2.0f;
                mbansweresult = false;
            }
            RotateToShootEnemy(enemypos);
            tgtPos.y = 0.0f;
           mBlockEnum = eBlockType; 
            SendState_BlockAnim(myrectPos, tgtPos, true, mbansweresult);
        }
        else {
            if (eMyAngle < 0.0f) {
                FAIL_MSG_INDEX = 1;
                guideType = 143;
            }
            else if (elapstime > 0.4f || elapstime < COLL_BACK_FIX) {
                FAIL_MSG_INDEX = 3;
                if (elapstime < COLL_BACK_FIX) {
                    guideType = 145;
                }else{
                    guideType = 146;
                }
                
            }
            else if (mydis < 0.6 || mydis > BLOCK_BOUNDARY) {
                FAIL_MSG_INDEX = 2;
                guideType = 144;
            }
           mBlockEnum = eBlockType;
           mbansweresult = false;
            // The near-miss path skips ball prediction and aims both positions at the ground point
            // 2 units along mydir from the shooter.
            if (mydis < BLOCK_BOUNDARY && eMyAngle >= 0.0f) {
                Vector3 tgtPos = enemypos + mydir * 2.0f;
                tgtPos.y = 0.0f;
                RotateToShootEnemy(enemypos);
                ReplaceBlockType(ref mBlockEnum);  
                SendState_BlockAnim(tgtPos, tgtPos, true, mbansweresult);
            }
            else {
                SendBlockFailState(mBlockEnum);
            }
        }
    }
    /// <summary>
    /// Obstruct blocks share the close-up rules and geometry.
    /// </summary>
    public void StateFlow_BlockObstructRequest(Character pCharacter) { StateFlow_BlockCloseupRequest(pCharacter); }
    /// <summary>
    /// Fade-away blocks share the hook-shot rules and geometry.
    /// </summary>
    public void StateFlow_BlockFadeAwayRequest(Character pCharacter) { StateFlow_BlockHookShootRequest(pCharacter); }
    /// <summary>
    /// Judges a block against a hook shot. The geometry matches the close-up case, but targets sit
    /// 1 unit from the shooter instead of 2.
    /// </summary>
    public void StateFlow_BlockHookShootRequest(Character pCharacter) {
        Cmd.CHARACTER_STATE shootEnemyState = pCharacter.mCurState;
        Cmd.CharSkillTypeEnum shootEnemyStateType = pCharacter.mCurStateType;
        bool mbansweresult = false;
        Vector3 enemypos = pCharacter.mVecPos;
        Vector3 enemydir, mydir;
        float enemydis = 0;
        mydir = GetLineVector3(mRimPos, enemypos, ref enemydis);
        // This second call overwrites enemydis, so the reach test uses the blocker-to-shooter
        // distance, not the rim-to-shooter one.
        enemydir = GetLineVector3(mVecPos, enemypos, ref enemydis);
        Cmd.CharSkillTypeEnum eBlockType = GetBlockSkill(pCharacter);
        float eMyAngle = Vector3.Dot(enemydir, mydir);
        float elapstime = pCharacter.GetElapsedTime();
        float BLOCK_BOUNDARY = LENGTH_JUMP_BLOCK(StatJump, StatBlock);
        float BLOCK_START = 0;
        float BLOCK_END = 0;
        GetBlockTimeStartAndEnd((int)shootEnemyStateType, ref BLOCK_START, ref BLOCK_END);
        if (eMyAngle >= 0.0f && 0.6f <= enemydis && enemydis <= BLOCK_BOUNDARY
            && BLOCK_START <= elapstime && elapstime <= BLOCK_END) {
            ReplaceBlockType(ref eBlockType);
            mbansweresult = true;
            float blockFrame = getMagicEventTime((int)eBlockType, ActionKeyType.MT_BLOCKBALL);
            float shootFrame = getMagicEventTime((int)shootEnemyStateType, ActionKeyType.MT_SHOOTBALLOUT);
            float leftTime = blockFrame - (shootFrame - elapstime);
            Vector3 tgtPos;
            Vector3 MyRecPos = Vector3.zero;
            if (elapstime < shootFrame) {
                tgtPos = enemypos + mydir * 1.0f;
                Vector3 ballPos = getMagicEventBallPos((int)shootEnemyStateType, ActionKeyType.MT_SHOOTBALLOUT);
                if (!SingletonO<BasketBall>.Instance.GetShootBallPosByDeltaTime(leftTime, ref MyRecPos, ballPos + enemypos)) {
                    MyRecPos = tgtPos;
                    MyRecPos.y = ballPos.y;
                }
                tgtPos = MyRecPos;
            }
            else {
                FAIL_MSG_INDEX = 3;
                guideType = 146;
                mbansweresult = false;
                tgtPos = enemypos + mydir * 1.0f;
            }
            // Whichever timing branch ran, the ground target sent is 1 unit along mydir from the
            // shooter. The predicted ball position travels only in MyRecPos.
            tgtPos =  enemypos + (mydir * 1.0f);
           mBlockEnum = eBlockType;
            tgtPos.y = 0.0f;
            RotateToShootEnemy(enemypos);
            SendState_BlockAnim(MyRecPos, tgtPos, true, mbansweresult);
        }
        else {
            if (eMyAngle < 0.0f) {
                FAIL_MSG_INDEX = 1;
                guideType =  143;
            }
            else if (elapstime < COLLISION_GAP || elapstime > 0.4f) {
                FAIL_MSG_INDEX = 3;
                if (elapstime < COLLISION_GAP) {
                    guideType =  145;
                }else{
                   guideType =  146;
                }
                
            }
            else if (enemydis < 0.6 || enemydis > BLOCK_BOUNDARY) {
                FAIL_MSG_INDEX = 2;
                guideType =  144;
            }
           mBlockEnum = eBlockType;
            mbansweresult = false;
            if (enemydis < BLOCK_BOUNDARY && eMyAngle >= 0.0f) {
                Vector3 tgtPos = enemypos + mydir * 1.0f;
                tgtPos.y = 0.0f;
                ReplaceBlockType(ref mBlockEnum);
                RotateToShootEnemy(enemypos);
                SendState_BlockAnim(tgtPos, tgtPos, true, mbansweresult);
            }
            else {
                SendBlockFailState(mBlockEnum);
            }
        }
    }
    /// <summary>
    /// Judges a block against a dunk. It records the shooter as m_dwDestUserID and uses the
    /// dunk-specific elapsed time and block selection.
    /// </summary>
    public void StateFlow_BlockDunkRequest(Character pCharacter) {
        bool mbansweresult = false;
        float dunkElapsTime = pCharacter.GetDunkElapsedTime();
        m_dwDestUserID = pCharacter.mID;
        Vector3 enemypos = pCharacter.mVecPos;
        float enemydis = 0;
        float mydis = 0;
        Vector3 enemydir = GetLineVector3(mRimPos, enemypos, ref enemydis);
        Vector3 mydir = GetLineVector3(mVecPos, enemypos, ref mydis);
        float eMyAngle = Vector3.Dot(enemydir, mydir);
        float mycross = Mathf.Abs(Mathf.Sin(Vector3.Angle(enemydir, mydir) * Mathf.Deg2Rad)) * mydis;

        Cmd.CHARACTER_STATE shootEnemyState = pCharacter.mCurState;
        Cmd.CharSkillTypeEnum shootEnemyType = pCharacter.mCurStateType;
        // Passing true restricts the random choice to the dunk pool in GetBlockSkill. A side block
        // chosen by angle still takes priority.
        Cmd.CharSkillTypeEnum eBlockType = GetBlockSkill(pCharacter, true);
        Vector3 blockBallPos = Vector3.zero;
        float BLOCK_BOUNDARY = LENGTH_DUNK_BLOCK(StatJump, StatBlock);
        float EXPAND_BOUNDARY = LENGTH_F_B_DUNK_BLOCK(StatJump, StatBlock);
        float BLOCK_START = 0;
        float BLOCK_END = 0;
        GetBlockTimeStartAndEnd((int)shootEnemyType, ref BLOCK_START, ref BLOCK_END);
        // Besides the layup-style offset and distance tests, the dunk time must reach
        // COLLISION_GAP, so the effective window starts at the later of BLOCK_START and
        // COLLISION_GAP.
        if (eMyAngle >= 0.0f && 0.0f <= mycross && mycross <= BLOCK_BOUNDARY && dunkElapsTime >= BLOCK_START &&
            dunkElapsTime <= BLOCK_END && dunkElapsTime >= COLLISION_GAP && mydis <= EXPAND_BOUNDARY) {
            // The ball point is the shooter's position plus the MT_BLOCKTIMEEND ball offset of the
            // dunk animation, then adjusted by BlockDunkBallPosFix.
            Vector3 tempBallpos = getMagicEventBallPos((int)shootEnemyType, ActionKeyType.MT_BLOCKTIMEEND);
            tempBallpos = enemypos + tempBallpos;
            BlockDunkBallPosFix(shootEnemyType, ref tempBallpos);
            Vector3 endpos;
            Vector3 targetpos = mVecPos;
            mbansweresult = true;
            // The ground target is 0.5 units from the rim toward the shooter, measured flat.
            Vector3 temp = enemypos - mRimPos;
            temp.y = 0;
            temp.Normalize();
            endpos = mRimPos + temp * 0.5f;
            endpos.y = 0;
            RotateToShootEnemy(enemypos);            
           mBlockEnum = eBlockType;
            SendState_BlockAnim(tempBallpos, endpos, true, mbansweresult);
        }
        else {
            if (eMyAngle < 0.0f) {
                FAIL_MSG_INDEX = 1;
                guideType = 143;
            } else if (mydis > EXPAND_BOUNDARY) {
                FAIL_MSG_INDEX = 2;
                guideType = 144;
            } else if (dunkElapsTime < Mathf.Max(BLOCK_START, COLLISION_GAP) || dunkElapsTime > BLOCK_END) {
                FAIL_MSG_INDEX = 3;
                if (dunkElapsTime < Mathf.Max(BLOCK_START, COLLISION_GAP)) {
                    guideType = 145;
                }else{
                    guideType = 146;
                }
                
            }
            mbansweresult = false;
            RotateToShootEnemy(enemypos);
            // A failed dunk block never plays the near-miss animation. It always goes through
            // SendBlockFailState after turning toward the shooter.
            SendBlockFailState(eBlockType);
        }
    }
    /// <summary>
    /// Judges a block against a jump shot, with the reach chosen by how far the shooter is from the
    /// rim.
    /// </summary>
    public void StateFlow_BlockJumpRequest(Character pCharacter) {
        bool mbansweresult = false;
        Cmd.CHARACTER_STATE shootEnemyState = pCharacter.mCurState;
        Cmd.CharSkillTypeEnum shootEnemyStateType = pCharacter.mCurStateType;
        float elapstime = pCharacter.GetElapsedTime();
        m_dwDestUserID = pCharacter.mID;
        Vector3 enemypos = pCharacter.mVecPos;
        float enemydis = 0;
        float mydis = 0;
        Vector3 enemydir = GetLineVector3(mRimPos, enemypos, ref enemydis);
        Vector3 mydir = GetLineVector3(mVecPos, enemypos, ref mydis);
        float eMyAngle = Vector3.Dot(enemydir, mydir);
        Cmd.ShootSet sourceshootset = pCharacter.mShootSet;
        Cmd.CharSkillTypeEnum eBlockType = GetBlockSkill(pCharacter);
        Vector3 blockBallPos = Vector3.zero;
        // A fake shot fails at once with reason 4, before any geometry is used. guideType is left
        // unchanged.
        if (StateShootFake(shootEnemyStateType))
        {
            FAIL_MSG_INDEX = 4;
            SendBlockFailState(eBlockType);
            return;
        }
        float BLOCK_BOUNDARY = 0;
        // Shooters closer to the rim than SM_BOUNDARY use the mid-range reach, and farther ones
        // use the three-point reach.
        if (enemydis < SM_BOUNDARY) {
            BLOCK_BOUNDARY = LENGTH_MIDDLE_BLOCK(StatJump, StatBlock);
        }
        else {
            BLOCK_BOUNDARY = LENGTH_3POINT_BLOCK(StatJump, StatBlock);
        }
        Vector3 tempPos = mVecPos;
        float BLOCK_START = 0;
        float BLOCK_END = 0;
        GetBlockTimeStartAndEnd((int)shootEnemyStateType, ref BLOCK_START, ref BLOCK_END);
        if (eMyAngle >= 0.0f && 0.6f <= mydis && mydis <= BLOCK_BOUNDARY && BLOCK_START <= elapstime && elapstime <= BLOCK_END) {
            ReplaceBlockType(ref eBlockType);
            float blockFrame = getMagicEventTime((int)eBlockType, ActionKeyType.MT_BLOCKBALL);
            float shootFrame = getMagicEventTime((int)shootEnemyStateType, ActionKeyType.MT_SHOOTBALLOUT);
            float leftTime = blockFrame - (shootFrame - elapstime);
            Vector3 recFianlPos;
            Vector3 finalVec;           
            // Before release, blockBallPos holds the predicted ball position, or the 2-unit
            // fallback at ball height, and the ground target follows it.
            if (elapstime < shootFrame) {
                recFianlPos = enemypos + mydir * 2f;
                Vector3 ballPos = getMagicEventBallPos((int)shootEnemyStateType, ActionKeyType.MT_SHOOTBALLOUT);
                if (!SingletonO<BasketBall>.Instance.GetShootBallPosByDeltaTime(leftTime, ref blockBallPos, ballPos + enemypos)) {
                  blockBallPos= recFianlPos;
                    blockBallPos.y = ballPos.y;
                }
                recFianlPos = blockBallPos;
                mbansweresult = true;
            }
            else {
                FAIL_MSG_INDEX = 3;
                guideType = 146;
                recFianlPos = enemypos + mydir * 2.0f;
                mbansweresult = false;
            }
            RotateToShootEnemy(enemypos);
           mBlockEnum = eBlockType;
            tempPos.y = 0;
            finalVec = recFianlPos;
            finalVec.y = 0;
            SendState_BlockAnim(blockBallPos, finalVec, true, mbansweresult);
        }
        else {
            if (eMyAngle < 0.0f) {
                FAIL_MSG_INDEX = 1;
                guideType = 143;
            } else if (0.6f > mydis || mydis > BLOCK_BOUNDARY){
                FAIL_MSG_INDEX = 2;
                guideType = 144;
            }else if (BLOCK_START > elapstime || elapstime > BLOCK_END) {
                FAIL_MSG_INDEX = 3;
                if (BLOCK_START > elapstime) {
                    guideType = 145;
                }else {
                    guideType = 146;
                }
            }
            mbansweresult = false;
            // The near-miss path predicts the ball like the success path and sets the curve here.
            // SendState_BlockAnim then runs ExcBlockAction, which sets the curve again from the
            // same ground position.
            if ( mydis < BLOCK_BOUNDARY && eMyAngle >= 0.0f) {
                ReplaceBlockType(ref eBlockType);
                float blockFrame = getMagicEventTime((int)eBlockType, ActionKeyType.MT_BLOCKBALL);
                float shootFrame = getMagicEventTime((int)shootEnemyStateType, ActionKeyType.MT_SHOOTBALLOUT);
                float leftTime = blockFrame - (shootFrame - elapstime);
                Vector3 tgtPos = enemypos + mydir * 2.0f;
                Vector3 MyRecPos = Vector3.zero;
                Vector3 ballPos = getMagicEventBallPos((int)shootEnemyStateType, ActionKeyType.MT_SHOOTBALLOUT);
                if (!SingletonO<BasketBall>.Instance.GetShootBallPosByDeltaTime(leftTime, ref MyRecPos, ballPos + enemypos)) {
                    MyRecPos = tgtPos;
                }
                tgtPos = MyRecPos;
                tgtPos.y = 0;
                RotateToShootEnemy(enemypos);
               mBlockEnum = eBlockType;
               setCurveSourcePos((int)mBlockEnum, new Vector3(mVecPos.x, 0f, mVecPos.z));
               setCurveEndPos((int)mBlockEnum, tgtPos);
               setPositionChange();
                SendState_BlockAnim(tgtPos, tgtPos, true, mbansweresult);
            }
            else{
                SendBlockFailState(eBlockType);
            }
        }
    }
    /// <summary>
    /// Under-basket jump blocks share the jump-shot rules.
    /// </summary>
    public void StateFlow_BlockUnderJumpRequest(Character pCharacter) { StateFlow_BlockJumpRequest(pCharacter); }
    /// <summary>
    /// Swaps the two plain victory types for their High variants and leaves every other type as it
    /// is.
    /// </summary>
    private void ReplaceBlockType(ref Cmd.CharSkillTypeEnum eBlockType) {
        if (eBlockType == Cmd.CharSkillTypeEnum.BlockNormalVictory2) {
            eBlockType = Cmd.CharSkillTypeEnum.BlockNormalVictory2High;
        }
        else if (eBlockType == Cmd.CharSkillTypeEnum.BlockNormalVictory3) {
            eBlockType = Cmd.CharSkillTypeEnum.BlockNormalVictory3High;
        }
    }
    /// <summary>
    /// Chooses the block animation. A test-skill override wins first, then a side block when the
    /// blocker is more than 45 degrees off the shooter-to-rim line, and otherwise a random pick.
    /// </summary>
    private Cmd.CharSkillTypeEnum GetBlockSkill(Character shootEnemy = null, bool eDunkFlag = false) {
        Cmd.CharSkillTypeEnum type = Cmd.CharSkillTypeEnum.None;
		// When SetTestSkill returns true, its type is returned and no geometry or randomness is
		// used.
		if (SetTestSkill (Cmd.CHARACTER_STATE.STATE_BLOCK, ref type))
			return type;
        if (shootEnemy != null) {
            Vector3 rimVec = mRimPos - shootEnemy.mVecPos;
            rimVec.y = 0;
            Vector3 MyRrimVec = mVecPos - shootEnemy.mVecPos;
            MyRrimVec.y = 0;
            float angle = Vector3.Angle(MyRrimVec, rimVec);
            // Above 45 degrees, the sign of the cross product's y picks the side pair, and
            // distance beyond GOALUNDER_3SECOND picks Far over Near.
            if (angle > 45) {
                float offset = MyRrimVec.magnitude;
                float cross = Vector3.Cross(rimVec, MyRrimVec).y;
                if (cross > 0) {
                    type = offset > GOALUNDER_3SECOND ? Cmd.CharSkillTypeEnum.BlockRightFar : Cmd.CharSkillTypeEnum.BlockLeftNear;
                }
                else {
                    type = offset > GOALUNDER_3SECOND ? Cmd.CharSkillTypeEnum.BlockLeftFar : Cmd.CharSkillTypeEnum.BlockRightNear;
                }
                return type;
            }
        }
        if (eDunkFlag) {
            // Random.Range with int bounds excludes the maximum. Without the skill the range is
            // 0..0, so a dunk gets BlockNormalVictory3. With it, BlockPowerVictory is also
            // possible.
            int value = Random.Range(0, isSkillFitOut(64UL, RalveRix.SkillType.SkillRandom) ? 2 : 1);
            if (value == 0)
                return Cmd.CharSkillTypeEnum.BlockNormalVictory3;
            else if (value == 1)
                return Cmd.CharSkillTypeEnum.BlockPowerVictory;
        } else {
            bool haveSkillRandom = isSkillFitOut(64UL, RalveRix.SkillType.SkillRandom);
            // Non-dunk picks draw from two types, or three when the SkillRandom skill is fitted,
            // which adds BlockPowerVictory.
            int radix = 2 + (haveSkillRandom ? 1 : 0);
            int value = Random.Range(0, radix);
            if (value == 0)
                return Cmd.CharSkillTypeEnum.BlockNormalVictory;
            else if (value == 1)
                return Cmd.CharSkillTypeEnum.BlockNormalVictory3;
            else if (value == 2)
                return Cmd.CharSkillTypeEnum.BlockPowerVictory;
        }

        return Cmd.CharSkillTypeEnum.BlockNormalVictory;
    }
    /// <summary>
    /// Only DunkBackChangeHand is adjusted: the ball point moves 0.5 along the normalised
    /// GetVector3(ballPos, mRimPos) and rises by 0.8.
    /// </summary>
    public void BlockDunkBallPosFix(Cmd.CharSkillTypeEnum eSkill, ref Vector3 ballPos) {
        Vector3 dir = GetVector3(ballPos, mRimPos);
        dir.Normalize();
        if (eSkill == Cmd.CharSkillTypeEnum.DunkBackChangeHand){
            ballPos = ballPos + dir * 0.5f;
            ballPos.y = ballPos.y + 0.8f;
        }
    }

    /// <summary>
    /// Reads both window ends from the same skill type's animation events.
    /// </summary>
    public void GetBlockTimeStartAndEnd(int eType, ref float startTime, ref float endTime) {
        startTime = getMagicEventTime(eType, ActionKeyType.MT_BLOCKTIMESTART);
        endTime = getMagicEventTime(eType, ActionKeyType.MT_BLOCKTIMEEND);
    }
    /// <summary>
    /// Runs each frame while blocking, adding frame time to mBlockElapsedTime and reapplying the
    /// skill animation.
    /// </summary>
    public void StateFlow_BlockLoop() {
        mBlockElapsedTime += Time.deltaTime;
        playBlockAnim();
    }
    /// <summary>
    /// Side blocks turn the character to face opposite mVecDir before the finishing action.
    /// </summary>
    public void StateFlow_BlockEnd() {
        if (mBlockEnum == Cmd.CharSkillTypeEnum.BlockLeftFar || mBlockEnum == Cmd.CharSkillTypeEnum.BlockLeftNear ||
            mBlockEnum == Cmd.CharSkillTypeEnum.BlockRightFar || mBlockEnum == Cmd.CharSkillTypeEnum.BlockRightNear) {
            SetMotionRotate(Common.GetYaw(-mVecDir), true);
        }
        animFinishKeepAct();
    }
    /// <summary>
    /// Resets elapsed time, the result flag and b_BlockBallEventExc.
    /// </summary>
    private void ClearBlockParam() {
        mBlockElapsedTime = 0;
        m_bBlockResult = false;
        b_BlockBallEventExc = false;
    }

    /// <summary>
    /// Side blocks override the target with a short step along mVecDirAim: COLL_BACK_FIX for Near
    /// and 0.5 for Far. Other types keep the given target. The movement curve then runs from the
    /// current ground position to the target.
    /// </summary>
    public void ExcBlockAction(ref Vector3 vecNewPos) {
        Vector3 pos = mVecPos;
        pos.y = 0;
        if(mBlockEnum == Cmd.CharSkillTypeEnum.BlockRightNear || mBlockEnum == Cmd.CharSkillTypeEnum.BlockLeftNear) {
            vecNewPos = pos + mVecDirAim * COLL_BACK_FIX;
        }
        else if(mBlockEnum == Cmd.CharSkillTypeEnum.BlockLeftFar || mBlockEnum == Cmd.CharSkillTypeEnum.BlockRightFar) {
            vecNewPos = pos + mVecDirAim * 0.5f;
        }
        setCurveSourcePos((int)mBlockEnum, pos);
        setCurveEndPos((int)mBlockEnum, vecNewPos);
        setPositionChange();
    }

    /// <summary>
    /// Builds and sends the block command. ballvec is the ball point, and targetpos is where the
    /// blocker moves, after ExcBlockAction has adjusted it.
    /// </summary>
    public void SendState_BlockAnim(Vector3 ballvec, Vector3 targetpos, bool useClient, bool isSuccess) {
        // targetpos is a by-value parameter, so this adjustment affects only the command and curve
        // built here.
        ExcBlockAction(ref targetpos);
        Cmd.BlockAnimCmd block = new Cmd.BlockAnimCmd();
        block.charid = mID;
        block.blocktype = (int)mBlockEnum;
        block.fRotate = (int)mfRotateAim;
        block.blockpos = MatchTinyUtil.SendMsgPos(ballvec);
        block.targetPos = MatchTinyUtil.SendMsgPos(targetpos);
        block.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
        block.useClient = useClient;
        // When both ApplicationHelper.GuideState and ApplicationHelper.ControlBlock are set, a
        // failed block is sent as a success. blockpos is written directly in integer form, with x
        // and z scaled by 100 and y fixed at 350.
        if(ApplicationHelper.GuideState && !isSuccess && ApplicationHelper.ControlBlock) {
            isSuccess= true;
            block.blockpos.x = (int)(targetpos.x*  100);
            block.blockpos.y = 350;
            block.blockpos.z = (int)(targetpos.z* 100);
        }
        block.IsUseBallLoc = isSuccess;
        // failReason carries FAIL_MSG_INDEX as last set by the request method, or an earlier value
        // if that method set none.
        block.failReason = FAIL_MSG_INDEX;
        m_bBlockResult = isSuccess;
        SingletonO<NetClient>.Instance.Client_SendCommand((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.BLOCK_ANIM_CMD, block, false);
        // Only the local player sees a tip, looked up in the language table by guideType. Nothing
        // shows when no entry exists.
        if (isMe && !isSuccess)
        {
            LanguageBase tips = TableMgrSys.Instance.GetLanguageBase(guideType);
            if(tips != null)
                SingletonO<MatchTips>.Instance.ShowMatchSpriteTips(tips.ZH, MatchTips.showTime, Color.white);
        }
    }
    /// <summary>
    /// Sends a block-catch command in which both current and target positions are this character's
    /// position. Success comes from mBlockResult.
    /// </summary>
    public void SendState_BlockCatchAnimCmd() {
        Cmd.BlockCatchAnimCmd block = new Cmd.BlockCatchAnimCmd();
        block.charID = mID;
        block.animType = (int)mBlockEnum;
        block.curPos = MatchTinyUtil.SendMsgPos(mVecPos);
        block.tgtPos = MatchTinyUtil.SendMsgPos(mVecPos);
        block.success = mBlockResult;
        block.fRotate = (System.UInt32)mfRotateAim;
        SingletonO<NetClient>.Instance.Client_SendCommand((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.BLOCK_CATCH_ANIM_CMD, block, false);
    }
    /// <summary>
    /// Applies a received block-catch result. The ball's m_bBlockedBall is updated for every
    /// character, but only remote characters re-enter the block state and replay the animation.
    /// </summary>
    public void revBlockBallCatchAnimCmd(Cmd.BlockCatchAnimCmd cmd) {
        m_bBlockResult = cmd.success;
        SingletonO<BasketBall>.Instance.m_bBlockedBall = m_bBlockResult;
        if (isMe) {
            //do nothing
        }
        else {
            RecvState(Cmd.CHARACTER_STATE.STATE_BLOCK);
            mBlockEnum = (Cmd.CharSkillTypeEnum)cmd.animType;
            SetMotionRotate((float)cmd.fRotate, false);
            setCurveSourcePos((int)mBlockEnum, new Vector3(mVecPos.x,0,mVecPos.z));
            setCurveEndPos((int)mBlockEnum, cmd.tgtPos);
            
            setPositionChange();
            playBlockAnim();
        }
        if (m_bBlockResult) {
            CEventMgr.Instance.TriggerEvent(new CGameEvent(GameEventType.ON_CATCH_BALL));
        }
    }
    /// <summary>
    /// Applies a received block command. Remote characters switch to the given type and rotation,
    /// move along a curve from their flat position to targetPos, and restart block timing at zero.
    /// The local character's state is left as it is.
    /// </summary>
    public void revBlockBallAnimCmd(Cmd.BlockAnimCmd cmd) {
        m_bBlockResult = cmd.IsUseBallLoc;
        SingletonO<BasketBall>.Instance.m_bBlockedBall = m_bBlockResult;
        if (isMe) {
            //do nothing
        }
        else {
            RecvState(Cmd.CHARACTER_STATE.STATE_BLOCK);
            mBlockEnum = (Cmd.CharSkillTypeEnum)cmd.blocktype;
            SetMotionRotate((float)cmd.fRotate, false);
            Vector3 pos = mVecPos;
            pos.y = 0;
            setCurveSourcePos((int)mBlockEnum, pos);
            setCurveEndPos((int)mBlockEnum, cmd.targetPos);
            setPositionChange();
            mBlockElapsedTime = 0f;
            playBlockAnim();
        }
        // A successful block raises ON_CATCH_BALL on both local and remote copies.
        if (m_bBlockResult) {
            CEventMgr.Instance.TriggerEvent(new CGameEvent(GameEventType.ON_CATCH_BALL));
        }
        playHardDefenceTip(cmd.charid);
    }

    /// <summary>
    /// Shows the active-defence head tip to the local player after a failed block. This happens
    /// only within one unscaled second of CharManager.shootTime and when IsInDefenceArea holds for
    /// this charid against the shooter.
    /// </summary>
    void playHardDefenceTip(ulong charid){
        bool isInTime = (Time.unscaledTime -CharManager.shootTime) <= 1f;
        bool isInDefenceArea = SingletonO<CharManager>.Instance.IsInDefenceArea(charid,CharManager.shootCharid);
        if (isInTime && !m_bBlockResult){
            if(isInDefenceArea && isMe){
                PlayCharHeadTipEffect(HeadTip.ActiveDefence);
            }
        }
    }

    private void playBlockAnim() {
        playSkillAnimation((int)mBlockEnum);
    }

    /// <summary>
    /// Sends an unsuccessful block in place. Victory2 and Victory3 step forward by
    /// GOALUNDER_3SECOND along mVecDirAim, while side types are moved by ExcBlockAction instead.
    /// </summary>
    public void SendBlockFailState(Cmd.CharSkillTypeEnum eBlockType = Cmd.CharSkillTypeEnum.BlockNormalVictory) {
        mBlockEnum = eBlockType;
        Vector3 curPos = mVecPos;
        curPos.y = 0;
        Vector3 targetpos = curPos;
        if (mBlockEnum == Cmd.CharSkillTypeEnum.BlockNormalVictory2 || mBlockEnum == Cmd.CharSkillTypeEnum.BlockNormalVictory3)
            targetpos = targetpos + mVecDirAim * GOALUNDER_3SECOND;
        SendState_BlockAnim(curPos, targetpos, true, false);
    }
    #endregion
    #region Block范围计算
    /// <summary>
    /// With jump 60 and block 80, reach is 140 * GOALUNDER_3SECOND / 4 * 0.012 + 1.1 = 0.42 *
    /// GOALUNDER_3SECOND + 1.1.
    /// </summary>
    private float LENGTH_FAKEAROUND_BLOCK(float jumpValue, float blockValue) { return (jumpValue + blockValue) * GOALUNDER_3SECOND / 4.0f * 0.012f + 1.1f; }
    /// <summary>
    /// With jump 60 and block 80, (200 + 93) / 6.5 * 0.0075 gives about 0.338, plus CanCutInMinDis
    /// and COLL_BACK_FIX.
    /// </summary>
    private float LENGTH_MIDDLE_BLOCK(float jumpValue, float blockValue) { return (blockValue * 2.5f + jumpValue * 1.55f) / 6.5f * 0.0075f + CanCutInMinDis + COLL_BACK_FIX; }
    /// <summary>
    /// With jump 60 and block 80, (112 + 78) / 6.5 * 0.016 + 1.04 gives about 1.508, plus
    /// COLL_BACK_FIX.
    /// </summary>
    private float LENGTH_3POINT_BLOCK(float jumpValue, float blockValue) { return (blockValue * 1.4f + jumpValue * 1.3f) / 6.5f * 0.016f + 1.04f + COLL_BACK_FIX; }
    /// <summary>
    /// With jump 60 and block 80, (240 + 60) / 4 * 0.008 + 0.52 = 1.12.
    /// </summary>
    private float LENGTH_DUNK_BLOCK(float jumpValue, float blockValue) {  return (blockValue * 3f + jumpValue) / 4f * 0.008f + 0.52f; }
    /// <summary>
    /// Both stats are weighted equally by GOALUNDER_3SECOND, so jump 60 and block 80 give 0.42 *
    /// GOALUNDER_3SECOND + 1.1 + COLL_BACK_FIX.
    /// </summary>
    private float LENGTH_F_B_DUNK_BLOCK(float jumpValue, float blockValue) { return (blockValue * GOALUNDER_3SECOND + jumpValue * GOALUNDER_3SECOND) /4.0f * 0.012f + 1.1f + COLL_BACK_FIX; }
    /// <summary>
    /// With jump 60 and block 80, (240 + 60) / 4 * 0.005 + 1.05 = 1.425, plus COLL_BACK_FIX.
    /// </summary>
    private float LENGTH_JUMP_BLOCK(float jumpValue, float blockValue) { return (blockValue * 3f + jumpValue) / 4f * 0.005f + 1.05f + COLL_BACK_FIX; }
	#endregion
}
