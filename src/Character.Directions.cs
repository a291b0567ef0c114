/*
 * Turns movement-key input into direction codes 1–8 and yaw angles, and answers spatial questions
 * about this character on the court: where a point lies relative to a facing, which enemy stands
 * ahead, and whether the character is inside a region near the rim. Nearly every geometric helper
 * works on the horizontal XZ plane by zeroing y before measuring. Yaw follows one convention
 * throughout: 0° points along +Z and 90° along +X, so GetVector, GetYawTracePos and GetDegreeByDir
 * agree with each other. Collision and overlap checks read positions of all characters from the
 * CharManager singleton and move this character's position or planned next position apart. The
 * file also holds skill bitmask checks, coach-skill activation and outgoing network commands for
 * effects and collisions.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class Character
{
    /// <summary>
    /// Handles a key release. Keys 1–8 are the movement directions and go to Event_Stop. Key 12
    /// ends whichever of the five listed action states is current. Any other key, or key 12 in
    /// another state, does nothing.
    /// </summary>
    public void DestoryState(int nKeyCode)
    {
        switch (nKeyCode)
        {
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
                this.Event_Stop(nKeyCode);
                break;
            case 12:
                if (this.m_eCurState == Cmd.CHARACTER_STATE.STATE_BACKDOWN)
                {
                    this.StateFlow_BackDownStop();
                    break;
                }
                if (this.m_eCurState == Cmd.CHARACTER_STATE.STATE_BOXOUT)
                {
                    this.StateFlow_BoxOutStop();
                    break;
                }
                if (this.m_eCurState == Cmd.CHARACTER_STATE.STATE_FACEUP)
                {
                    this.StateFlow_FaceUpStop(true);
                    break;
                }
                if (this.m_eCurState == Cmd.CHARACTER_STATE.STATE_SCREEN)
                {
                    this.StateFlow_ScreenStop();
                    break;
                }
                if (this.m_eCurState == Cmd.CHARACTER_STATE.STATE_FAKEAROUND)
                {
                    this.StateFlow_FakeAroundStop();
                    break;
                }
                break;
        }
    }

    /// <summary>
    /// Only the move state is acted on here. If the cushion step reports it is not done, the stop
    /// waits; otherwise the move ends in place at the current aim and the character goes to
    /// standing.
    /// </summary>
    private void Event_Stop(int nKeyCode)
    {
        if (this.m_eCurState == Cmd.CHARACTER_STATE.STATE_MOVE)
        {
            if (!this.MoveStopCushion(true))
                return;
            this.StateFlow_MoveEnd(this.mVecPos, 0, this.mfRotateAim, Cmd.CHARACTER_STATE.STATE_STAND, 0);
        }
        else
        {
            if (this.m_eCurState == Cmd.CHARACTER_STATE.STATE_BACKDOWN)
                return;
            if (this.m_eCurState == Cmd.CHARACTER_STATE.STATE_BOXOUT)
                return;
        }
    }

    /// <summary>
    /// Only the locally controlled character reads input; for others it returns false and leaves
    /// nDir untouched. Keys are tested in the fixed order 5,1,6,4,8,2,7,3 and the first held key
    /// wins, so holding 1 and 5 together yields 5. When no key is held, nDir is reset to 0.
    /// </summary>
    private bool IsMoveKeyDown(ref int nDir)
    {
        if (!SingletonO<CharManager>.Instance.isMe(this.mID))
            return false;
        InputSys inputSys = InputSys.Instance;
        if (inputSys.GetKeyState(5))
        {
            nDir = 5;
            return true;
        }
        if (inputSys.GetKeyState(1))
        {
            nDir = 1;
            return true;
        }
        if (inputSys.GetKeyState(6))
        {
            nDir = 6;
            return true;
        }
        if (inputSys.GetKeyState(4))
        {
            nDir = 4;
            return true;
        }
        if (inputSys.GetKeyState(8))
        {
            nDir = 8;
            return true;
        }
        if (inputSys.GetKeyState(2))
        {
            nDir = 2;
            return true;
        }
        if (inputSys.GetKeyState(7))
        {
            nDir = 7;
            return true;
        }
        if (inputSys.GetKeyState(3))
        {
            nDir = 3;
            return true;
        }
        nDir = 0;
        return false;
    }

    /// <summary>
    /// Convenience overload for callers that only need to know whether any direction key is held.
    /// </summary>
    private bool IsMoveKeyDown()
    {
        int nDir = 0;
        return this.IsMoveKeyDown(ref nDir);
    }

    /// <summary>
    /// Any key code can be passed, but the result is always false for characters other than the
    /// local one.
    /// </summary>
    private bool IsKeyDown(int nDir)
    {
        if (!SingletonO<CharManager>.Instance.isMe(this.mID))
            return false;
        return InputSys.Instance.GetKeyState(nDir);
    }

    /// <summary>
    /// Posts a key-up for each direction key 1–8 that is still held, so the input system no longer
    /// reports them as pressed. Remote characters are skipped.
    /// </summary>
    private void resetMoveKeyDown()
    {
        if (!this.isMe)
            return;
        InputSys inputSys = InputSys.Instance;
        for (int nKeyCode = 1; nKeyCode <= 8; ++nKeyCode)
        {
            if (inputSys.GetKeyState(nKeyCode))
                inputSys.PostKeyUp(nKeyCode);
        }
    }

    /// <summary>
    /// Direction keys are exactly the codes 1 through 8 inclusive.
    /// </summary>
    private bool isMoveKey(int nKeyCode)
    {
        if (nKeyCode >= 1)
            return nKeyCode <= 8;
        return false;
    }

    public bool isMe
    {
        get
        {
            return SingletonO<CharManager>.Instance.isMe(this.mID);
        }
    }

    public bool isTeammate
    {
        get
        {
            return SingletonO<CharManager>.Instance.IsTeammate(this.mID);
        }
    }

    /// <summary>
    /// True while CharManager names this character as the current pass-in receiver.
    /// </summary>
    public bool isCatchState
    {
        get
        {
            return SingletonO<CharManager>.Instance.mPassInCharacterID == this.mID;
        }
    }

    /// <summary>
    /// Movement carries on when the previous state was already a move, or when a direction key is
    /// held right now.
    /// </summary>
    private bool isKeepMoveAct
    {
        get
        {
            if (this.m_ePreState != Cmd.CHARACTER_STATE.STATE_MOVE)
                return this.IsMoveKeyDown();
            return true;
        }
    }

    /// <summary>
    /// Horizontal distance only, so ball height does not count toward the distance.
    /// </summary>
    public float GetDistanceBall()
    {
        Vector3 vecFromBall = this.mVecPos - SingletonO<BasketBall>.Instance.GetPos();
        vecFromBall.y = 0.0f;
        return vecFromBall.magnitude;
    }

    /// <summary>
    /// True when the character's z is at most 0.3 beyond the rim's z. Example: rim z 1.0 and
    /// character z 1.2 gives 1.3 − 1.2 = 0.1 ≥ 0, so it counts as in front.
    /// </summary>
    private bool IsFrontRim()
    {
        Vector3 vecFrontLimit = this.mRimPos;
        vecFrontLimit.z = vecFrontLimit.z + 0.3f;
        return (vecFrontLimit - this.mVecPos).z >= 0.0;
    }

    /// <summary>
    /// Flat vector from the character to the rim, not normalized, so its length is the horizontal
    /// rim distance.
    /// </summary>
    public Vector3 GetDirectionRim()
    {
        Vector3 vecToRim = this.mRimPos - this.mVecPos;
        vecToRim.y = 0.0f;
        return vecToRim;
    }

    /// <summary>
    /// Maps a direction key to its yaw and returns the matching unit vector. Key 8 uses
    /// fBackwardAngle instead of a fixed value. For a key outside 1–8, fRotate keeps the caller's
    /// value and the vector is built from that.
    /// </summary>
    public Vector3 GetMoveKeyInputDir(int nKey, ref float fRotate)
    {
        switch (nKey)
        {
            case 1:
                fRotate = 0.0f;
                break;
            case 2:
                fRotate = 180f;
                break;
            case 3:
                fRotate = 270f;
                break;
            case 4:
                fRotate = 90f;
                break;
            case 5:
                fRotate = 315f;
                break;
            case 6:
                fRotate = 45f;
                break;
            case 7:
                fRotate = 225f;
                break;
            case 8:
                fRotate = fBackwardAngle;
                break;
        }
        return this.GetVector(fRotate);
    }

    /// <summary>
    /// Rotates the forward axis (0,0,1) about Y by the yaw in degrees. For example, 90 gives
    /// roughly (1,0,0) and 180 gives (0,0,−1).
    /// </summary>
    private Vector3 GetVector(float ftYaw)
    {
        Vector4 vecForward = new Vector4(0.0f, 0.0f, 1f);
        return Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(Vector3.up * ftYaw), Vector3.one).MultiplyVector((Vector3)vecForward);
    }

    /// <summary>
    /// Inverse of GetDegreeByDir: each code covers a 45° sector centred on its angle, with the
    /// upper bound inclusive. Anything outside those sectors falls to code 1, including (337.5,
    /// 360], [0, 22.5], negative values and values above 360. Example: 100 maps to 4 and 130 maps
    /// to 8.
    /// </summary>
    public int GetDirByDegree(float degree)
    {
        if (degree > 292.5 && degree <= 337.5)
            return 5;
        if (degree > 247.5 && degree <= 292.5)
            return 3;
        if (degree > 202.5 && degree <= 247.5)
            return 7;
        if (degree > 157.5 && degree <= 202.5)
            return 2;
        if (degree > 112.5 && degree <= 157.5)
            return 8;
        if (degree > 67.5 && degree <= 112.5)
            return 4;
        return degree > 22.5 && degree <= 67.5 ? 6 : 1;
    }

    /// <summary>
    /// Unknown codes, including 0, map to 0°.
    /// </summary>
    private float GetDegreeByDir(int nDir)
    {
        switch (nDir)
        {
            case 1:
                return 0.0f;
            case 2:
                return 180f;
            case 3:
                return 270f;
            case 4:
                return 90f;
            case 5:
                return 315f;
            case 6:
                return 45f;
            case 7:
                return 225f;
            case 8:
                return fBackwardAngle;
            default:
                return 0.0f;
        }
    }

    /// <summary>
    /// True when the two angles sit on opposite sides of the 0/360 seam, both within 22.5° of it.
    /// Example: 350 and 10 give true, while 20 and 10 give false.
    /// </summary>
    private bool GetIsDiffPartDegree(float tgtDegree, float curDegree)
    {
        if (tgtDegree > 337.5 && curDegree <= 22.5 || curDegree > 337.5 && tgtDegree <= 22.5)
            return true;
        return false;
    }

    /// <summary>
    /// Snaps a yaw to its eight-way direction angle. Example: 100 → code 4 → 90. A value in the
    /// backward sector becomes fBackwardAngle rather than 135.
    /// </summary>
    private float GetDegreeByDegree(float degree)
    {
        return this.GetDegreeByDir(this.GetDirByDegree(degree));
    }

    /// <summary>
    /// Atan2(dx, dz) yields 0 along +Z and 90 along +X, and negative results are lifted by 2π so
    /// the result lies in [0, 360). Example: a target at (−1, 0) from the character gives −π/2 +
    /// 2π, which is 270°.
    /// </summary>
    public float GetYawTracePos(Vector3 vecPos)
    {
        float fYawRadian = Mathf.Atan2(vecPos.x - this.mVecPos.x, vecPos.z - this.mVecPos.z);
        if (fYawRadian < 0.0)
            fYawRadian += 6.28318548f;
        return (float)(fYawRadian * 180.0 / 3.14159274101257);
    }

    /// <summary>
    /// Splits on the angle between the flat direction to vecPost and vecDir. Up to 90° counts as
    /// front and above that as back.
    /// </summary>
    private DirEnum GetDirection2Dir(Vector3 vecDir, Vector3 vecPos, Vector3 vecPost)
    {
        Vector3 vecToPost = vecPost - vecPos;
        vecToPost.y = 0.0f;
        vecDir.y = 0.0f;
        float fAngle = Vector3.Angle(vecToPost, vecDir);
        if (fAngle >= 0.0 && fAngle <= 90.0)
            return DirEnum.DIR_POST_FRONT;
        return fAngle > 90.0 && fAngle <= 180.0 ? DirEnum.DIR_POST_BACK : DirEnum.DIR_NONE;
    }

    /// <summary>
    /// Same measure as GetDirection2Dir but in four sectors of 45°/90°/45°. For the side sectors,
    /// the sign of the cross product's y picks the side: y ≤ 0 is right.
    /// </summary>
    private DirEnum GetDirection4Dir(Vector3 vecDir, Vector3 vecPos, Vector3 vecPost)
    {
        Vector3 vecToPost = vecPost - vecPos;
        vecToPost.y = 0.0f;
        vecToPost.Normalize();
        vecDir.y = 0.0f;
        vecDir.Normalize();
        Vector3 vecCross = Vector3.Cross(vecToPost, vecDir);
        float fDot = Vector3.Dot(vecToPost, vecDir);
        // Acos of the dot product gives the angle in radians, and the next line turns it into
        // degrees.
        float fRadian = (float)Math.Acos(fDot);
        float fAngle = 180f * fRadian / 3.14159274f;
        if (fAngle > 0.0 && fAngle <= 45.0)
            return DirEnum.DIR_POST_FRONT;
        if (fAngle > 45.0 && fAngle <= 135.0)
        {
            if (vecCross.y <= 0.0)
                return DirEnum.DIR_POST_RIGHT;
            return DirEnum.DIR_POST_LEFT;
        }
        return fAngle > 135.0 && fAngle <= 180.0 ? DirEnum.DIR_POST_BACK : DirEnum.DIR_NONE;
    }

    /// <summary>
    /// Like GetDirection4Dir but with inclusive bounds and a front fallback. A strict y &lt; 0 on
    /// the cross product picks right, and any angle outside [0, 180], such as NaN from acos, ends
    /// as DIR_POST_FRONT.
    /// </summary>
    private DirEnum GetPostDirection(Vector3 vecDir, Vector3 vecPos, Vector3 vecPost)
    {
        Vector3 vecToPost = vecPost - vecPos;
        vecToPost.y = 0.0f;
        vecToPost.Normalize();
        vecDir.y = 0.0f;
        vecDir.Normalize();
        Vector3 vecCross = Vector3.Cross(vecToPost, vecDir);
        float fDot = Vector3.Dot(vecToPost, vecDir);
        float fRadian = Mathf.Acos(fDot);
        // 57.29578 is degrees per radian.
        float fAngle = fRadian * 57.29578f;
        if (fAngle >= 0.0 && fAngle <= 45.0)
            return DirEnum.DIR_POST_FRONT;
        if (fAngle >= 45.0 && fAngle <= 135.0)
        {
            if (vecCross.y < 0.0)
                return DirEnum.DIR_POST_RIGHT;
            return DirEnum.DIR_POST_LEFT;
        }
        return fAngle >= 135.0 && fAngle <= 180.0 ? DirEnum.DIR_POST_BACK : DirEnum.DIR_POST_FRONT;
    }

    /// <summary>
    /// Classifies the turn from fPreRotate to fRotate into 45° buckets. It also stores the turn's
    /// absolute size in fPivotRotateValue. A positive wrapped difference gives the left variants
    /// and a negative one the right variants.
    /// </summary>
    private Cmd.RotateEnum GetRotateDirection(float fPreRotate, float fRotate)
    {
        float fDiff = fPreRotate - fRotate;
        // These two loops wrap the difference into about ±180. Example: from 10 to 300 the
        // difference is −290, which becomes 70, so the result is ROTATE_90_LEFT because 70 ≥ 67.5.
        for (; fDiff >= 180.0; fDiff -= 360f)
        {
        }
        for (; fDiff <= -180.0; fDiff += 360f)
        {
        }
        this.fPivotRotateValue = Mathf.Abs(fDiff);
        if (fDiff >= 0.0)
        {
            float fTurnSize = Mathf.Abs(fDiff);
            if (fTurnSize >= 157.5 && fTurnSize <= 180.0)
                return Cmd.RotateEnum.ROTATE_180_LEFT;
            if (fTurnSize >= 112.5 && fTurnSize < 157.5)
                return Cmd.RotateEnum.ROTATE_135_LEFT;
            if (fTurnSize >= 67.5 && fTurnSize < 112.5)
                return Cmd.RotateEnum.ROTATE_90_LEFT;
            if (fTurnSize >= 22.5 && fTurnSize < 67.5)
                return Cmd.RotateEnum.ROTATE_45_LEFT;
            if (fTurnSize < 22.5)
                return Cmd.RotateEnum.ROTATE_0;
        }
        else
        {
            float fTurnSize = Mathf.Abs(fDiff);
            if (fTurnSize >= 157.5 && fTurnSize <= 180.0)
                return Cmd.RotateEnum.ROTATE_180_RIGHT;
            if (fTurnSize >= 112.5 && fTurnSize < 157.5)
                return Cmd.RotateEnum.ROTATE_135_RIGHT;
            if (fTurnSize >= 67.5 && fTurnSize < 112.5)
                return Cmd.RotateEnum.ROTATE_90_RIGHT;
            if (fTurnSize > 22.5 && fTurnSize < 67.5)
                return Cmd.RotateEnum.ROTATE_45_RIGHT;
            if (fTurnSize <= 22.5)
                return Cmd.RotateEnum.ROTATE_0;
        }
        return Cmd.RotateEnum.ROTATE_0;
    }

    /// <summary>
    /// Buckets the flat direction to vecDestPos against vecDir. Up to 45° is front and [135, 180)
    /// is back; everything else is left or right by the sign of the cross product, with y ≤ 0
    /// meaning left.
    /// </summary>
    public DirEnum WhereLocate(Vector3 vecDestPos, Vector3 vecDir)
    {
        float fLength = 0.0f;
        Vector3 vecToDest = this.GetLineVector3(vecDestPos, this.mVecPos, ref fLength);
        Vector3 vecCross = Vector3.Cross(vecDir, vecToDest);
        float fAngle = Vector3.Angle(vecDir, vecToDest);
        if (fAngle >= 0.0 && fAngle <= 45.0)
            return DirEnum.DIR_FRONT;
        if (fAngle >= 135.0 && fAngle < 180.0)
            return DirEnum.DIR_BACK;
        return vecCross.y <= 0.0 ? DirEnum.DIR_LEFT : DirEnum.DIR_RIGHT;
    }

    /// <summary>
    /// Only a two-way side test: the sign of the cross product's y between vecDir and the flat line
    /// from vecPos to vecDestPos.
    /// </summary>
    public DirEnum WhereLocate2Side(Vector3 vecDestPos, Vector3 vecPos, Vector3 vecDir)
    {
        float fLength = 0.0f;
        return Vector3.Cross(vecDir, this.GetLineVector3(vecDestPos, vecPos, ref fLength)).y <= 0.0 ? DirEnum.DIR_LEFT : DirEnum.DIR_RIGHT;
    }

    /// <summary>
    /// Returns the side opposite to WhereLocate2Side's label when the angle is under 135°, and
    /// DIR_BACK from 135° to 180°.
    /// </summary>
    public DirEnum WhereLocate3Side(Vector3 vecDestPos, Vector3 vecPos, Vector3 vecDir)
    {
        float fLength = 0.0f;
        Vector3 vecToDest = this.GetLineVector3(vecDestPos, vecPos, ref fLength);
        Vector3 vecFlatDir = vecDir;
        vecToDest.y = 0.0f;
        vecToDest.Normalize();
        vecFlatDir.y = 0.0f;
        vecFlatDir.Normalize();
        DirEnum side = this.WhereLocate2Side(vecDestPos, vecPos, vecDir);
        float fAngle = Vector3.Angle(vecToDest, vecFlatDir);
        if (side == DirEnum.DIR_LEFT)
        {
            if (fAngle >= 0.0 && fAngle < 135.0)
                return DirEnum.DIR_RIGHT;
            if (fAngle >= 135.0 && fAngle <= 180.0)
                return DirEnum.DIR_BACK;
        }
        else
        {
            if (fAngle >= 0.0 && fAngle < 135.0)
                return DirEnum.DIR_LEFT;
            if (fAngle >= 135.0 && fAngle <= 180.0)
                return DirEnum.DIR_BACK;
        }
        return DirEnum.DIR_NONE;
    }

    /// <summary>
    /// Writes the flat distance to fLength before normalizing, then returns the unit direction from
    /// vecPos toward vecDest. When the two points coincide, Unity's Normalize leaves a zero vector
    /// and fLength is 0.
    /// </summary>
    public Vector3 GetLineVector3(Vector3 vecDest, Vector3 vecPos, ref float fLength)
    {
        Vector3 vecLine = vecDest - vecPos;
        vecLine.y = 0.0f;
        fLength = vecLine.magnitude;
        vecLine.Normalize();
        return vecLine;
    }

    /// <summary>
    /// Flat, unnormalized vector from pointSrc to pointTgt.
    /// </summary>
    public static Vector3 GetVector3(Vector3 pointSrc, Vector3 pointTgt)
    {
        Vector3 vecLine = pointTgt - pointSrc;
        vecLine.y = 0.0f;
        return vecLine;
    }

    /// <summary>
    /// vecPos counts as blocking when it is no farther than vecDestPos, closer than fLength, and
    /// within fDegree of the line to the destination. The dot product of the two unit vectors is
    /// compared with cos(fDegree). Example: fDegree 30 gives a cos of about 0.866, so a character
    /// 20° off the line (dot about 0.94) and inside fLength counts.
    /// </summary>
    public bool IsFrontSomeone(Vector3 vecPos, Vector3 vecDestPos, float fDegree, float fLength)
    {
        float fLength1 = 0.0f;
        float fLength2 = 0.0f;
        Vector3 vecToDest = this.GetLineVector3(vecDestPos, this.mVecPos, ref fLength1);
        Vector3 vecToOther = this.GetLineVector3(vecPos, this.mVecPos, ref fLength2);
        if (fLength1 < fLength2)
            return false;
        float fDot = Vector3.Dot(vecToDest, vecToOther);
        // 0.01745… is π/180, converting degrees to radians for Mathf.Cos.
        double dRadian = fDegree * 0.0174532923847437;
        return fLength2 < fLength && fDot > Mathf.Cos((float)dRadian);
    }

    /// <summary>
    /// Checks each enemy with IsFrontSomeone and stops at the first hit.
    /// </summary>
    public bool IsFrontEnemy(Vector3 vecDestPos, float fDegree, float fLength)
    {
        List<Character> allEnemys = SingletonO<CharManager>.Instance.getAllEnemys(0UL);
        for (int index = 0; index < allEnemys.Count; ++index)
        {
            if (this.IsFrontSomeone(allEnemys[index].mVecPos, vecDestPos, fDegree, fLength))
                return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the first enemy in list order that IsFrontSomeone accepts, not the nearest one, or
    /// null when none match.
    /// </summary>
    public Character GetFrontEnemy(Vector3 vecDestPos, float fDegree, float fLength)
    {
        List<Character> allEnemys = SingletonO<CharManager>.Instance.getAllEnemys(0UL);
        for (int index = 0; index < allEnemys.Count; ++index)
        {
            if (this.IsFrontSomeone(allEnemys[index].mVecPos, vecDestPos, fDegree, fLength))
                return allEnemys[index];
        }
        return (Character)null;
    }

    /// <summary>
    /// Uses the character's own facing mVecDir instead of a destination. Both the angle and
    /// distance limits are strict, and the first enemy that matches in list order wins.
    /// </summary>
    public Character GetFrontEnemy(float fDegree, float fDistance)
    {
        List<Character> allEnemys = SingletonO<CharManager>.Instance.getAllEnemys(0UL);
        for (int index = 0; index < allEnemys.Count; ++index)
        {
            float fLength = 0.0f;
            Vector3 vecToEnemy = this.GetLineVector3(allEnemys[index].mVecPos, this.mVecPos, ref fLength);
            if (Vector3.Angle(vecToEnemy, this.mVecDir) < fDegree && fLength < fDistance)
                return allEnemys[index];
        }
        return (Character)null;
    }

    /// <summary>
    /// Looks for the nearest other character within the front half-plane of sCharacter, facing
    /// toward this character's rim. That character is returned only when it is closer than fLength.
    /// The search starts with a minimum distance of 100, so nobody 100 or more away can be picked.
    /// It leaves targetID 0 when nobody qualifies, and the null check then covers the empty lookup.
    /// </summary>
    private Character GetClosedObstructor(Character sCharacter, float fLength)
    {
        Vector3 vecCharPos = sCharacter.mVecPos;
        Vector3 vecRimDir = this.mRimPos - vecCharPos;
        vecRimDir.y = 0.0f;
        vecRimDir.Normalize();
        float fDistance = 100f;
        float fMinDistance = 100f;
        ulong targetID = 0;
        List<Character> listCharacters = SingletonO<CharManager>.Instance.getListCharacters();
        for (int index = 0; index < listCharacters.Count; ++index)
        {
            Character other = listCharacters[index];
            if (sCharacter.mID != other.mID)
            {
                Vector3 vecOtherPos = other.mVecPos;
                fDistance = this.GAGetDistance(vecOtherPos, vecCharPos);
                if (this.GetDirection2Dir(vecRimDir, vecCharPos, vecOtherPos) == DirEnum.DIR_POST_FRONT && fDistance < fMinDistance)
                {
                    fMinDistance = fDistance;
                    targetID = other.mID;
                }
            }
        }
        Character obstructor = SingletonO<CharManager>.Instance.getCharacter(targetID);
        if (obstructor != null)
        {
            Vector3 vecObstructorPos = obstructor.mVecPos;
            fDistance = this.GAGetDistance(vecObstructorPos, vecCharPos);
            if (fDistance < fLength)
                return obstructor;
        }
        return (Character)null;
    }

    /// <summary>
    /// A plain x threshold of 8 on the court.
    /// </summary>
    private bool IsLocatePostLeft()
    {
        return this.mVecPos.x <= 8.0;
    }

    /// <summary>
    /// True when the character is within 1.6 of the rim and not in front of it, or inside the ±0.3
    /// box centred on the rim.
    /// </summary>
    private bool IsLocateBehindShootRegion()
    {
        float fRimDistance = this.mRimDistance;
        bool isFrontRim = this.IsFrontRim();
        bool isInRimBox = this.IsLocateInRegion(this.mRimPos, 0.3f, 0.3f);
        return fRimDistance < 1.60000002384186 && !isFrontRim || isInRimBox;
    }

    /// <summary>
    /// A band behind the rim, with distance strictly between 1.5 and 2.425.
    /// </summary>
    private bool IsLocateMovingShootRegion()
    {
        float fRimDistance = this.mRimDistance;
        bool isFrontRim = this.IsFrontRim();
        return !isFrontRim && fRimDistance > 1.5 && fRimDistance < 2.42500019073486;
    }

    /// <summary>
    /// Tests whether vecPos lies in a strip along the segment from vecSrcPos to vecDestPos. Its
    /// perpendicular distance to the line must be under fLength, and it must lie between the
    /// perpendiculars through both ends. The first angle test measures the angle at the destination
    /// between vecPos and the source, and the second measures the angle at the source between the
    /// destination and vecPos. Both must be under 90°.
    /// </summary>
    private bool IsLocateInRegion(Vector3 vecSrcPos, Vector3 vecDestPos, Vector3 vecPos, float fLength)
    {
        vecSrcPos.y = 0.0f;
        vecDestPos.y = 0.0f;
        float fLineDistance = this.GetLengthLine(vecSrcPos, vecDestPos, vecPos);
        bool isInAngleAtDest = this.IsLocateInAngle(vecPos, vecDestPos, vecSrcPos, 90f);
        bool isInAngleAtSrc = this.IsLocateInAngle(vecDestPos, vecSrcPos, vecPos, 90f);
        return isInAngleAtDest && isInAngleAtSrc && fLineDistance < fLength;
    }

    /// <summary>
    /// A cone from lineSrc toward lineTarget with half-angle angle. It is cut off at the target's
    /// distance, so a point past the target fails. Example: with the target 5 away, a point 3 away
    /// at 30° passes the default 45° cone.
    /// </summary>
    private bool IsLocateInLine(
      Vector3 checkVec,
      Vector3 lineSrc,
      Vector3 lineTarget,
      float angle = 45f)
    {
        float fLength1 = 0.0f;
        float fLength2 = 0.0f;
        Vector3 vecLineDir = this.GetLineVector3(lineTarget, lineSrc, ref fLength1);
        Vector3 vecToCheck = this.GetLineVector3(checkVec, lineSrc, ref fLength2);
        float fAngle = Vector3.Angle(vecLineDir, vecToCheck);
        return fAngle >= 0.0 && fAngle <= angle && fLength2 <= fLength1;
    }

    /// <summary>
    /// True when any character other than this one lies in the IsLocateInLine cone from lineSrc to
    /// lineTarget.
    /// </summary>
    private bool CheckOtherCharacterIsLocateInLine(
      Vector3 lineSrc,
      Vector3 lineTarget,
      float angle = 45f)
    {
        List<Character> listCharacters = SingletonO<CharManager>.Instance.getListCharacters();
        for (int index = 0; index < listCharacters.Count; ++index)
        {
            if ((long)listCharacters[index].mID != (long)this.mID && this.IsLocateInLine(listCharacters[index].mVecPos, lineSrc, lineTarget, angle))
                return true;
        }
        return false;
    }

    /// <summary>
    /// Distance in the XZ plane, ignoring height.
    /// </summary>
    private float GAGetDistance(Vector3 lhs, Vector3 rhs)
    {
        lhs.y = 0.0f;
        rhs.y = 0.0f;
        return Vector3.Distance(lhs, rhs);
    }

    /// <summary>
    /// Perpendicular distance from vecPos to the line through vecSrc and vecDest, computed as
    /// sin(angle) × hypotenuse. Example: a point 2 from vecSrc at 30° off the line gives sin 30° ×
    /// 2, which is 1.
    /// </summary>
    private float GetLengthLine(Vector3 vecSrc, Vector3 vecDest, Vector3 vecPos)
    {
        Vector3 vecLineDir = vecDest - vecSrc;
        Vector3 vecToPos = vecPos - vecSrc;
        float fHypotenuse = vecToPos.magnitude;
        vecLineDir.Normalize();
        vecToPos.Normalize();
        return Mathf.Sin(Vector3.Angle(vecLineDir, vecToPos) * 0.0174532924f) * fHypotenuse;
    }

    /// <summary>
    /// Measures the flat angle at vecPost between the directions to vecDest and vecSrc, and
    /// compares it strictly with fAngle.
    /// </summary>
    private bool IsLocateInAngle(Vector3 vecDest, Vector3 vecPost, Vector3 vecSrc, float fAngle)
    {
        vecPost.y = 0.0f;
        Vector3 vecToDest = vecDest - vecPost;
        Vector3 vecToSrc = vecSrc - vecPost;
        vecToDest.y = 0.0f;
        vecToSrc.y = 0.0f;
        vecToDest.Normalize();
        vecToSrc.Normalize();
        float fAngleAtPost = Vector3.Angle(vecToDest, vecToSrc);
        return fAngleAtPost < fAngle;
    }

    /// <summary>
    /// Open axis-aligned box around vecPos, with half-extent fWidth on x and fHeight on z. A point
    /// exactly on an edge is outside.
    /// </summary>
    private bool IsLocateInRegion(Vector3 vecPos, float fWidth, float fHeight)
    {
        return (double)this.mVecPos.x > (double)vecPos.x - (double)fWidth && (double)this.mVecPos.x < (double)vecPos.x + (double)fWidth && (double)this.mVecPos.z > (double)vecPos.z - (double)fHeight && (double)this.mVecPos.z < (double)vecPos.z + (double)fHeight;
    }

    /// <summary>
    /// Each skill field is a bitmask, and the skill counts as equipped when any bit of skillID is
    /// set in the mask for the given type. Unknown types return false.
    /// </summary>
    public bool isSkillFitOut(ulong skillID, RalveRix.SkillType type = RalveRix.SkillType.SkillNormal)
    {
        switch (type)
        {
            case RalveRix.SkillType.SkillNormal:
                return (long)(this.UISkill_Normal_1 & skillID) != 0L;
            case RalveRix.SkillType.SkillRandom:
                return (long)(this.UISkill_Random_1 & skillID) != 0L;
            case RalveRix.SkillType.SkillRepeat:
                return (long)(this.UISkill_Repeate_1 & skillID) != 0L;
            default:
                return false;
        }
    }

    /// <summary>
    /// GetCoachSkillProb may replace fProb and supplies the level, and DecideProb then rolls
    /// against that probability. On success, the label is shown locally and the effect is broadcast
    /// using the table entry's id. The method returns true even when the table manager is missing,
    /// in which case nothing is shown or sent.
    /// </summary>
    public bool isCoachSkill(RalveRix.CoachSkill skill, float fProb)
    {
        int nLevel;
        if (!this.UISkill_Coach.GetCoachSkillProb(skill, ref fProb, out nLevel) || !this.DecideProb(fProb, 1f))
            return false;
        TableMgrSys tableMgr = TableMgrSys.Instance;
        if (tableMgr != null)
        {
            CoachSkillType coachSkillType = tableMgr.GetCoachSkillType(nLevel);
            this.StartTweenLabel(coachSkillType.coachTypeName);
            this.sendActivateEffectCmd((int)coachSkillType.id);
        }
        return true;
    }

    /// <summary>
    /// Sends this character's ID and the effect type to the server as a scene-user command.
    /// </summary>
    public void sendActivateEffectCmd(int skilltype)
    {
        Cmd.ActivateEffectCmd data = new Cmd.ActivateEffectCmd();
        data.charid = this.mID;
        data.type = (Cmd.PropertyEffectType)skilltype;
        SingletonO<NetClient>.Instance.Client_SendCommand<Cmd.ActivateEffectCmd>((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.ACTIVATE_EFFECT_CMD, data, false);
    }

    /// <summary>
    /// Shows the received coach-skill label over this character. It is skipped while a replay runs
    /// or when the character has no UI. The table is looked up with the received type value.
    /// </summary>
    public void recActivateEffectCmd(Cmd.ActivateEffectCmd cmd)
    {
        if (ReplaySys.Instance.isReplaying || this.mCharUI == null)
            return;
        TableMgrSys tableMgr = TableMgrSys.Instance;
        if (!((UnityEngine.Object)tableMgr != (UnityEngine.Object)null))
            return;
        this.mCharUI.StartTweenLabel(tableMgr.GetCoachSkillType((int)cmd.type).coachTypeName);
    }

    /// <summary>
    /// Clears the top tag of the Q and E pass targets, when they still have UI, and then drops both
    /// references so no stale marker remains.
    /// </summary>
    public void ResetPassQETeammate()
    {
        if (this.PassTeammate_Q != null)
        {
            if (this.PassTeammate_Q.mCharUI != null)
                this.PassTeammate_Q.mCharUI.SetRoleTopTag(string.Empty);
            this.PassTeammate_Q = (Character)null;
        }
        if (this.PassTeammate_E == null)
            return;
        if (this.PassTeammate_E.mCharUI != null)
            this.PassTeammate_E.mCharUI.SetRoleTopTag(string.Empty);
        this.PassTeammate_E = (Character)null;
    }

    /// <summary>
    /// Records the starting position and moves the current state into m_ePreState before entering
    /// standing. The state entered is the same with or without the ball.
    /// </summary>
    public void NoticePlayReady(bool bWithBall, Vector3 vecPos)
    {
        this.m_vecInitPos = this.mVecPos;
        this.m_ePreState = this.m_eCurState;
        if (bWithBall)
            this.RecvState(Cmd.CHARACTER_STATE.STATE_STAND);
        else
            this.RecvState(Cmd.CHARACTER_STATE.STATE_STAND);
    }

    /// <summary>
    /// Clamps x to [m_fMoveFieldLeft, m_fMoveFieldRight] and z to [m_fMoveFieldBottom,
    /// m_fMoveFieldUp], in place.
    /// </summary>
    private void CheckMoveField(ref Vector3 vecCheckPos)
    {
        if (vecCheckPos.x < this.m_fMoveFieldLeft)
            vecCheckPos.x = this.m_fMoveFieldLeft;
        if (vecCheckPos.x > this.m_fMoveFieldRight)
            vecCheckPos.x = this.m_fMoveFieldRight;
        if (vecCheckPos.z > this.m_fMoveFieldUp)
            vecCheckPos.z = this.m_fMoveFieldUp;
        if (vecCheckPos.z >= this.m_fMoveFieldBottom)
            return;
        vecCheckPos.z = this.m_fMoveFieldBottom;
    }

    /// <summary>
    /// Handles only the first other character found within overlapDis, then stops. This character
    /// is pushed away along the flat offset until the distance reaches twice its cylinder size.
    /// Example: with a cylinder size of 0.4 and a distance of 0.5, it moves 0.3 outward and ends
    /// 0.8 apart.
    /// </summary>
    private void CheckOverlap(int nDir = 0, float overlapDis = 0.8f)
    {
        List<Character> listCharacters = SingletonO<CharManager>.Instance.getListCharacters();
        float fDistance;
        Vector3 vecOffset = Vector3.zero;
        Vector3 vecOtherPos = Vector3.zero;
        for (int index = 0; index < listCharacters.Count; ++index)
        {
            Character other = listCharacters[index];
            if (this.mID != other.mID)
            {
                FSM_PLAY otherFsmPlay = other.mFSMPlay;
                vecOtherPos = other.mVecPos;
                vecOffset = this.mVecPos - vecOtherPos;
                vecOffset.y = 0.0f;
                fDistance = vecOffset.magnitude;
                vecOffset.Normalize();
                if (fDistance < overlapDis)
                {
                    // Pushing happens only when this character is in face-up against an attacking
                    // character, or while it is moving. In other states the overlap is found but
                    // left as is.
                    if (this.mCurState == Cmd.CHARACTER_STATE.STATE_FACEUP && otherFsmPlay == FSM_PLAY.FSM_PLAY_ATTACK)
                    {
                        float fPush = this.mfCylinderSize * 2f - fDistance;
                        Vector3 vecPos = this.mVecPos + vecOffset * fPush;
                        this.SetMotionPos(vecPos, false);
                    }
                    else if (this.mCurState == Cmd.CHARACTER_STATE.STATE_MOVE)
                    {
                        float fPush = this.mfCylinderSize * 2f - fDistance;
                        Vector3 vecPos = this.mVecPos + vecOffset * fPush;
                        this.SetMotionPos(vecPos, false);
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Characters in flight or on the ground are ignored, and the distance test is inclusive.
    /// </summary>
    private bool CheckIsInOverLap(float Dis = 1f)
    {
        List<Character> listCharacters = SingletonO<CharManager>.Instance.getListCharacters();
        for (int index = 0; index < listCharacters.Count; ++index)
        {
            Character other = listCharacters[index];
            if (other.mID != this.mID && !other.mIsInFly && !other.mIsInGround)
            {
                Vector3 vecOffset = this.mVecPos - other.mVecPos;
                vecOffset.y = 0.0f;
                if (vecOffset.magnitude <= Dis)
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Corrects the planned next position in place against nearby characters and returns false on
    /// every path. Callers therefore read the result through vecNextPos. Each neighbor's correction
    /// starts from the position already adjusted for earlier neighbors.
    /// </summary>
    private bool CheckMoveCollision(ref Vector3 vecNextPos)
    {
        if (this.mIgnoreCollision_ME)
            return false;
        float fLength = 0.0f;
        Vector3 vecLine = Vector3.zero;
        Vector3 vecOtherPos = Vector3.zero;
        ProfilerSample.BeginSample("getNearestCharacters");
        List<Character> nearestCharacters = SingletonO<CharManager>.Instance.getNearestCharacters(this.mID);
        ProfilerSample.EndSample();
        ProfilerSample.BeginSample("for_listChars");
        for (int index = 0; index < nearestCharacters.Count; ++index)
        {
            Character other = nearestCharacters[index];
            if (this.mID != other.mID && !other.mIgnoreCollision_OTHER)
            {
                Cmd.CHARACTER_STATE otherState = other.mCurState;
                vecOtherPos = other.mVecPos;
                vecOtherPos.y = 0.0f;
                vecLine = this.GetLineVector3(vecNextPos, vecOtherPos, ref fLength);
                Vector3 vecMoveDir = vecNextPos - this.mVecPos;
                vecMoveDir.y = 0.0f;
                vecMoveDir.Normalize();
                Vector3 vecToOther = vecOtherPos - this.mVecPos;
                float fAngle = Math.Abs(Vector3.Angle(vecMoveDir, vecToOther));
                // Only neighbors closer to the planned position than two cylinder sizes trigger a
                // correction.
                if (fLength < this.mfCylinderSize * 2f)
                {
                    // During a back-down move, a teammate or a stealing defender within 60° of the
                    // heading makes the character sidestep 0.3 on x, with the side chosen by the
                    // cross product's sign. Other contacts in this case leave the position
                    // unchanged.
                    if (this.mCurState == Cmd.CHARACTER_STATE.STATE_BACKDOWN && (this.mCurStateType == Cmd.CharSkillTypeEnum.BackDownMove || this.mCurStateType == Cmd.CharSkillTypeEnum.BackDownMoveWithBody) && otherState != Cmd.CHARACTER_STATE.STATE_BACKDOWN)
                    {
                        if (this.mTeamID == other.mTeamID || otherState == Cmd.CHARACTER_STATE.STATE_STEALIN)
                        {
                            Vector3 vecMove = vecNextPos - this.mVecPos;
                            Vector3 vecToOtherChar = other.mVecPos - this.mVecPos;
                            float fHeadingAngle = Vector3.Angle(vecMove, vecToOtherChar);
                            if (fHeadingAngle < 60f)
                            {
                                if (Vector3.Cross(vecToOtherChar, vecMove).y < 0f)
                                    vecNextPos.x = vecNextPos.x - 0.3f;
                                else
                                    vecNextPos.x = vecNextPos.x + 0.3f;
                            }
                        }
                    }
                    else if (this.mCurState == Cmd.CHARACTER_STATE.STATE_MOVE && other.mCurState == Cmd.CHARACTER_STATE.STATE_FACEUP)
                    {
                        // A mover approaching a face-up player from more than 80° off its heading
                        // slides onto the circle of two cylinder sizes around that player.
                        // Otherwise it is only pushed out to m_fMinDisRate cylinder sizes, and
                        // only when it is closer than that.
                        if (fAngle > 80f)
                        {
                            vecNextPos = vecOtherPos + vecLine * this.mfCylinderSize * 2f;
                        }
                        else
                        {
                            Vector3 vecAwayDir = this.mVecPos - vecOtherPos;
                            vecAwayDir.y = 0.0f;
                            vecAwayDir.Normalize();
                            if (fLength < m_fMinDisRate * this.mfCylinderSize)
                                vecNextPos = vecOtherPos + vecAwayDir * m_fMinDisRate * this.mfCylinderSize;
                        }
                    }
                    else if (fAngle > fForwardAngle)
                    {
                        // The general case uses fForwardAngle as the cutoff. Example: with a
                        // cylinder size of 0.4, another character at the origin and a next
                        // position of (0.5,0,0), the next position becomes (0.8,0,0).
                        vecNextPos = vecOtherPos + vecLine * this.mfCylinderSize * 2f;
                    }
                    else
                    {
                        Vector3 vecAwayDir = this.mVecPos - vecOtherPos;
                        vecAwayDir.y = 0.0f;
                        vecAwayDir.Normalize();
                        if (fLength < m_fMinDisRate * this.mfCylinderSize)
                            vecNextPos = vecOtherPos + vecAwayDir * m_fMinDisRate * this.mfCylinderSize;
                    }
                }
            }
        }
        ProfilerSample.EndSample();
        return false;
    }

    /// <summary>
    /// Throttled: nothing is sent until m_fCollisionElapsedTime exceeds COLLISION_GAP, and sending
    /// resets the timer. The rotation is truncated to an int and the position is converted by
    /// SendMsgPos for the message.
    /// </summary>
    public void SendCollisionCmd(ulong otherID)
    {
        if (this.m_fCollisionElapsedTime <= COLLISION_GAP)
            return;
        this.m_fCollisionElapsedTime = 0.0f;
        Cmd.CollisionOccurCmd data = new Cmd.CollisionOccurCmd();
        data.collisioner = this.mID;
        data.destCharID = otherID;
        data.curPos = MatchTinyUtil.SendMsgPos(this.mVecPos);
        data.rotate = (int)this.mfRotate;
        SingletonO<NetClient>.Instance.Client_SendCommand<Cmd.CollisionOccurCmd>((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.COLLISION_OCCUR_CMD, data, false);
    }
}
