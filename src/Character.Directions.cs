using System;
using System.Collections.Generic;
using UnityEngine;

public partial class Character
{
    /// <summary>
    /// Keys 1 to 8 are movement keys. Key 12 ends whichever special state is current, and in any
    /// other state it does nothing.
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

    private void Event_Stop(int nKeyCode)
    {
        if (this.m_eCurState == Cmd.CHARACTER_STATE.STATE_MOVE)
        {
            // A false result from the cushion means the stop is held back and the move state is
            // kept. Otherwise it ends in stand at the current position and aim.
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
    /// The checks run in a fixed order, so when several keys are held the first in the order
    /// 5,1,6,4,8,2,7,3 wins. nDir is 0 whenever false is returned, and non-local characters always
    /// return false.
    /// </summary>
    private bool IsMoveKeyDown(ref int nDir)
    {
        if (!SingletonO<CharManager>.Instance.isMe(this.mID))
            return false;
        InputSys instance = InputSys.Instance;
        if (instance.GetKeyState(5))
        {
            nDir = 5;
            return true;
        }
        if (instance.GetKeyState(1))
        {
            nDir = 1;
            return true;
        }
        if (instance.GetKeyState(6))
        {
            nDir = 6;
            return true;
        }
        if (instance.GetKeyState(4))
        {
            nDir = 4;
            return true;
        }
        if (instance.GetKeyState(8))
        {
            nDir = 8;
            return true;
        }
        if (instance.GetKeyState(2))
        {
            nDir = 2;
            return true;
        }
        if (instance.GetKeyState(7))
        {
            nDir = 7;
            return true;
        }
        if (instance.GetKeyState(3))
        {
            nDir = 3;
            return true;
        }
        nDir = 0;
        return false;
    }

    private bool IsMoveKeyDown()
    {
        int nDir = 0;
        return this.IsMoveKeyDown(ref nDir);
    }

    private bool IsKeyDown(int nDir)
    {
        if (!SingletonO<CharManager>.Instance.isMe(this.mID))
            return false;
        return InputSys.Instance.GetKeyState(nDir);
    }

    /// <summary>
    /// Posts a key-up for every held movement key so the held state is cleared for the local player
    /// only.
    /// </summary>
    private void resetMoveKeyDown()
    {
        if (!this.isMe)
            return;
        InputSys instance = InputSys.Instance;
        for (int index = 1; index <= 8; ++index)
        {
            if (instance.GetKeyState(index))
                instance.PostKeyUp(index);
        }
    }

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

    public bool isCatchState
    {
        get
        {
            return SingletonO<CharManager>.Instance.mPassInCharacterID == this.mID;
        }
    }

    /// <summary>
    /// A previous move state keeps movement going even with no key held.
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
    /// Flat distance: the ball's height is ignored.
    /// </summary>
    public float GetDistanceBall()
    {
        Vector3 vector3 = this.mVecPos - SingletonO<BasketBall>.Instance.GetPos();
        vector3.y = 0.0f;
        return vector3.magnitude;
    }

    /// <summary>
    /// Counts as front when the character's z is at most the rim z plus 0.3, so the 0.3 strip just
    /// past the rim still counts as front.
    /// </summary>
    private bool IsFrontRim()
    {
        Vector3 vector3 = this.mRimPos;
        vector3.z = vector3.z + 0.3f;
        return (vector3 - this.mVecPos).z >= 0.0;
    }

    public Vector3 GetDirectionRim()
    {
        Vector3 vector3 = this.mRimPos - this.mVecPos;
        vector3.y = 0.0f;
        return vector3;
    }

    /// <summary>
    /// For a key outside 1 to 8, fRotate keeps the value the caller passed in, and the vector is
    /// built from it.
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
    /// Rotates +Z about the up axis by ftYaw degrees. Yaw 0 gives (0,0,1) and 90 gives (1,0,0).
    /// </summary>
    private Vector3 GetVector(float ftYaw)
    {
        Vector4 vector = new Vector4(0.0f, 0.0f, 1f);
        return Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(Vector3.up * ftYaw), Vector3.one).MultiplyVector((Vector3)vector);
    }

    /// <summary>
    /// Splits the circle into 45-degree sectors centred on the key angles. Values of 337.5 or more,
    /// values of 22.5 or less, negatives and values of 360 or more all map to key 1. For example,
    /// 300 gives 5 and 350 gives 1. The sector from 112.5 to 157.5 maps to key 8.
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
    /// True only when the two angles lie on opposite sides of the 0/360 seam and within 22.5 of it,
    /// as with 350 and 10.
    /// </summary>
    private bool GetIsDiffPartDegree(float tgtDegree, float curDegree)
    {
        if (tgtDegree > 337.5 && curDegree <= 22.5 || curDegree > 337.5 && tgtDegree <= 22.5)
            return true;
        return false;
    }

    private float GetDegreeByDegree(float degree)
    {
        return this.GetDegreeByDir(this.GetDirByDegree(degree));
    }

    /// <summary>
    /// Atan2(dx, dz) measures yaw from +Z toward +X, which matches GetVector. Negative results are
    /// shifted by a full turn so the range is 0 to under 360. For example, a target straight along
    /// -X gives -90, which becomes 270.
    /// </summary>
    public float GetYawTracePos(Vector3 vecPos)
    {
        float num = Mathf.Atan2(vecPos.x - this.mVecPos.x, vecPos.z - this.mVecPos.z);
        if (num < 0.0)
            num += 6.28318548f;
        return (float)(num * 180.0 / 3.14159274101257);
    }

    private DirEnum GetDirection2Dir(Vector3 vecDir, Vector3 vecPos, Vector3 vecPost)
    {
        Vector3 from = vecPost - vecPos;
        from.y = 0.0f;
        vecDir.y = 0.0f;
        float num = Vector3.Angle(from, vecDir);
        if (num >= 0.0 && num <= 90.0)
            return DirEnum.DIR_POST_FRONT;
        return num > 90.0 && num <= 180.0 ? DirEnum.DIR_POST_BACK : DirEnum.DIR_NONE;
    }

    private DirEnum GetDirection4Dir(Vector3 vecDir, Vector3 vecPos, Vector3 vecPost)
    {
        Vector3 rhs = vecPost - vecPos;
        rhs.y = 0.0f;
        rhs.Normalize();
        vecDir.y = 0.0f;
        vecDir.Normalize();
        Vector3 vector3 = Vector3.Cross(rhs, vecDir);
        float num1 = Vector3.Dot(rhs, vecDir);
        float num2 = (float)Math.Acos(num1);
        float num3 = 180f * num2 / 3.14159274f;
        if (num3 > 0.0 && num3 <= 45.0)
            return DirEnum.DIR_POST_FRONT;
        if (num3 > 45.0 && num3 <= 135.0)
        {
            if (vector3.y <= 0.0)
                return DirEnum.DIR_POST_RIGHT;
            return DirEnum.DIR_POST_LEFT;
        }
        return num3 > 135.0 && num3 <= 180.0 ? DirEnum.DIR_POST_BACK : DirEnum.DIR_NONE;
    }

    /// <summary>
    /// Acos of the dot of two flattened unit vectors gives 0 to 180 degrees, and the cross-product
    /// sign picks the side. A NaN from rounding or a zero-length vector matches no range and ends
    /// as DIR_POST_FRONT.
    /// </summary>
    private DirEnum GetPostDirection(Vector3 vecDir, Vector3 vecPos, Vector3 vecPost)
    {
        Vector3 rhs = vecPost - vecPos;
        rhs.y = 0.0f;
        rhs.Normalize();
        vecDir.y = 0.0f;
        vecDir.Normalize();
        Vector3 vector3 = Vector3.Cross(rhs, vecDir);
        float num1 = Vector3.Dot(rhs, vecDir);
        float num2 = Mathf.Acos(num1);
        float num3 = num2 * 57.29578f;
        if (num3 >= 0.0 && num3 <= 45.0)
            return DirEnum.DIR_POST_FRONT;
        if (num3 >= 45.0 && num3 <= 135.0)
        {
            if (vector3.y < 0.0)
                return DirEnum.DIR_POST_RIGHT;
            return DirEnum.DIR_POST_LEFT;
        }
        return num3 >= 135.0 && num3 <= 180.0 ? DirEnum.DIR_POST_BACK : DirEnum.DIR_POST_FRONT;
    }

    private Cmd.RotateEnum GetRotateDirection(float fPreRotate, float fRotate)
    {
        // Wraps the difference into the range -180 to 180. A positive value means the old yaw was
        // larger, which is reported as a left turn. For example, 10 to 350 gives -340, which wraps
        // to 20 and returns ROTATE_0. An exact half turn always ends as +180 and so as
        // ROTATE_180_LEFT.
        float num1 = fPreRotate - fRotate;
        for (; num1 >= 180.0; num1 -= 360f)
        {
        }
        for (; num1 <= -180.0; num1 += 360f)
        {
        }
        // Side effect: stores the unsigned turn size for later use, whatever enum is returned.
        this.fPivotRotateValue = Mathf.Abs(num1);
        if (num1 >= 0.0)
        {
            float num3 = Mathf.Abs(num1);
            if (num3 >= 157.5 && num3 <= 180.0)
                return Cmd.RotateEnum.ROTATE_180_LEFT;
            if (num3 >= 112.5 && num3 < 157.5)
                return Cmd.RotateEnum.ROTATE_135_LEFT;
            if (num3 >= 67.5 && num3 < 112.5)
                return Cmd.RotateEnum.ROTATE_90_LEFT;
            if (num3 >= 22.5 && num3 < 67.5)
                return Cmd.RotateEnum.ROTATE_45_LEFT;
            if (num3 < 22.5)
                return Cmd.RotateEnum.ROTATE_0;
        }
        else
        {
            float num3 = Mathf.Abs(num1);
            if (num3 >= 157.5 && num3 <= 180.0)
                return Cmd.RotateEnum.ROTATE_180_RIGHT;
            if (num3 >= 112.5 && num3 < 157.5)
                return Cmd.RotateEnum.ROTATE_135_RIGHT;
            if (num3 >= 67.5 && num3 < 112.5)
                return Cmd.RotateEnum.ROTATE_90_RIGHT;
            // Exactly 22.5 counts as ROTATE_0 on this side but as ROTATE_45_LEFT on the other.
            if (num3 > 22.5 && num3 < 67.5)
                return Cmd.RotateEnum.ROTATE_45_RIGHT;
            if (num3 <= 22.5)
                return Cmd.RotateEnum.ROTATE_0;
        }
        return Cmd.RotateEnum.ROTATE_0;
    }

    /// <summary>
    /// Front covers 0 to 45 degrees and back covers 135 up to, but not including, 180. Everything
    /// else, including exactly 180, is decided by the cross-product sign.
    /// </summary>
    public DirEnum WhereLocate(Vector3 vecDestPos, Vector3 vecDir)
    {
        float fLength = 0.0f;
        Vector3 lineVector3 = this.GetLineVector3(vecDestPos, this.mVecPos, ref fLength);
        Vector3 vector3 = Vector3.Cross(vecDir, lineVector3);
        float num = Vector3.Angle(vecDir, lineVector3);
        if (num >= 0.0 && num <= 45.0)
            return DirEnum.DIR_FRONT;
        if (num >= 135.0 && num < 180.0)
            return DirEnum.DIR_BACK;
        return vector3.y <= 0.0 ? DirEnum.DIR_LEFT : DirEnum.DIR_RIGHT;
    }

    public DirEnum WhereLocate2Side(Vector3 vecDestPos, Vector3 vecPos, Vector3 vecDir)
    {
        float fLength = 0.0f;
        return Vector3.Cross(vecDir, this.GetLineVector3(vecDestPos, vecPos, ref fLength)).y <= 0.0 ? DirEnum.DIR_LEFT : DirEnum.DIR_RIGHT;
    }

    /// <summary>
    /// A LEFT result from WhereLocate2Side is returned as DIR_RIGHT here, and a RIGHT result as
    /// DIR_LEFT, unless the flat angle is 135 degrees or more, which gives DIR_BACK.
    /// </summary>
    public DirEnum WhereLocate3Side(Vector3 vecDestPos, Vector3 vecPos, Vector3 vecDir)
    {
        float fLength = 0.0f;
        Vector3 lineVector3 = this.GetLineVector3(vecDestPos, vecPos, ref fLength);
        Vector3 vector3_1 = lineVector3;
        Vector3 vector3_2 = vecDir;
        vector3_1.y = 0.0f;
        vector3_1.Normalize();
        vector3_2.y = 0.0f;
        vector3_2.Normalize();
        DirEnum dirEnum = this.WhereLocate2Side(vecDestPos, vecPos, vecDir);
        float num = Vector3.Angle(vector3_1, vector3_2);
        if (dirEnum == DirEnum.DIR_LEFT)
        {
            if (num >= 0.0 && num < 135.0)
                return DirEnum.DIR_RIGHT;
            if (num >= 135.0 && num <= 180.0)
                return DirEnum.DIR_BACK;
        }
        else
        {
            if (num >= 0.0 && num < 135.0)
                return DirEnum.DIR_LEFT;
            if (num >= 135.0 && num <= 180.0)
                return DirEnum.DIR_BACK;
        }
        return DirEnum.DIR_NONE;
    }

    /// <summary>
    /// fLength is the flat length before normalising. When the two points coincide, Unity's
    /// Normalize leaves a zero vector.
    /// </summary>
    public Vector3 GetLineVector3(Vector3 vecDest, Vector3 vecPos, ref float fLength)
    {
        Vector3 vector3 = vecDest - vecPos;
        vector3.y = 0.0f;
        fLength = vector3.magnitude;
        vector3.Normalize();
        return vector3;
    }

    public static Vector3 GetVector3(Vector3 pointSrc, Vector3 pointTgt)
    {
        Vector3 vector3 = pointTgt - pointSrc;
        vector3.y = 0.0f;
        return vector3;
    }

    /// <summary>
    /// Anyone farther away than the destination never counts. Otherwise they must be closer than
    /// fLength and inside a cone of half-angle fDegree around the destination direction. For
    /// example, fDegree 30 needs a dot product above about 0.866.
    /// </summary>
    public bool IsFrontSomeone(Vector3 vecPos, Vector3 vecDestPos, float fDegree, float fLength)
    {
        float fLength1 = 0.0f;
        float fLength2 = 0.0f;
        Vector3 a = this.GetLineVector3(vecDestPos, this.mVecPos, ref fLength1);
        Vector3 lineVector3 = this.GetLineVector3(vecPos, this.mVecPos, ref fLength2);
        if (fLength1 < fLength2)
            return false;
        float num1 = Vector3.Dot(a, lineVector3);
        double num2 = fDegree * 0.0174532923847437;
        return fLength2 < fLength && num1 > Mathf.Cos((float)num2);
    }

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
    /// Tests against the facing direction mVecDir, not a destination. Returns the first enemy in
    /// list order that matches, not the nearest one.
    /// </summary>
    public Character GetFrontEnemy(float fDegree, float fDistance)
    {
        List<Character> allEnemys = SingletonO<CharManager>.Instance.getAllEnemys(0UL);
        for (int index = 0; index < allEnemys.Count; ++index)
        {
            float fLength = 0.0f;
            Vector3 lineVector3 = this.GetLineVector3(allEnemys[index].mVecPos, this.mVecPos, ref fLength);
            if (Vector3.Angle(lineVector3, this.mVecDir) < fDegree && fLength < fDistance)
                return allEnemys[index];
        }
        return (Character)null;
    }

    /// <summary>
    /// Finds the nearest other character lying on the rim side of sCharacter, meaning within 90
    /// degrees of its direction to the rim. That character is returned only if it is closer than
    /// fLength.
    /// </summary>
    private Character GetClosedObstructor(Character sCharacter, float fLength)
    {
        Vector3 vecCharPos = sCharacter.mVecPos;
        Vector3 normalized = this.mRimPos - vecCharPos;
        normalized.y = 0.0f;
        normalized.Normalize();
        float num1 = 100f;
        float num2 = 100f;
        ulong targetID = 0;
        List<Character> listCharacters = SingletonO<CharManager>.Instance.getListCharacters();
        for (int index = 0; index < listCharacters.Count; ++index)
        {
            Character other = listCharacters[index];
            if (sCharacter.mID != other.mID)
            {
                Vector3 mVecPos1 = other.mVecPos;
                num1 = this.GAGetDistance(mVecPos1, vecCharPos);
                if (this.GetDirection2Dir(normalized, vecCharPos, mVecPos1) == DirEnum.DIR_POST_FRONT && num1 < num2)
                {
                    num2 = num1;
                    targetID = other.mID;
                }
            }
        }
        Character character = SingletonO<CharManager>.Instance.getCharacter(targetID);
        if (character != null)
        {
            Vector3 mVecPos1 = character.mVecPos;
            num1 = this.GAGetDistance(mVecPos1, vecCharPos);
            if (num1 < fLength)
                return character;
        }
        return (Character)null;
    }

    private bool IsLocatePostLeft()
    {
        return this.mVecPos.x <= 8.0;
    }

    /// <summary>
    /// Behind the rim and under 1.6 away, or inside a 0.6 by 0.6 box centred on the rim.
    /// </summary>
    private bool IsLocateBehindShootRegion()
    {
        float mRimDistance = this.mRimDistance;
        bool flag1 = this.IsFrontRim();
        bool flag2 = this.IsLocateInRegion(this.mRimPos, 0.3f, 0.3f);
        return mRimDistance < 1.60000002384186 && !flag1 || flag2;
    }

    private bool IsLocateMovingShootRegion()
    {
        float mRimDistance = this.mRimDistance;
        bool flag = this.IsFrontRim();
        // Behind the rim, with a rim distance strictly between 1.5 and 2.425.
        return !flag && mRimDistance > 1.5 && mRimDistance < 2.42500019073486;
    }

    /// <summary>
    /// True when vecPos projects strictly between the two ends, with both end angles under 90, and
    /// lies within fLength of the line. That makes a corridor 2 * fLength wide.
    /// </summary>
    private bool IsLocateInRegion(Vector3 vecSrcPos, Vector3 vecDestPos, Vector3 vecPos, float fLength)
    {
        vecSrcPos.y = 0.0f;
        vecDestPos.y = 0.0f;
        float lengthLine = this.GetLengthLine(vecSrcPos, vecDestPos, vecPos);
        bool locateInAngle1 = this.IsLocateInAngle(vecPos, vecDestPos, vecSrcPos, 90f);
        bool locateInAngle2 = this.IsLocateInAngle(vecDestPos, vecSrcPos, vecPos, 90f);
        return locateInAngle1 && locateInAngle2 && lengthLine < fLength;
    }

    /// <summary>
    /// checkVec must be within angle degrees of the line direction as seen from lineSrc, and no
    /// farther from lineSrc than lineTarget is.
    /// </summary>
    private bool IsLocateInLine(
      Vector3 checkVec,
      Vector3 lineSrc,
      Vector3 lineTarget,
      float angle = 45f)
    {
        float fLength1 = 0.0f;
        float fLength2 = 0.0f;
        Vector3 lineVector3_1 = this.GetLineVector3(lineTarget, lineSrc, ref fLength1);
        Vector3 lineVector3_2 = this.GetLineVector3(checkVec, lineSrc, ref fLength2);
        float num = Vector3.Angle(lineVector3_1, lineVector3_2);
        return num >= 0.0 && num <= angle && fLength2 <= fLength1;
    }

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

    private float GAGetDistance(Vector3 lhs, Vector3 rhs)
    {
        lhs.y = 0.0f;
        rhs.y = 0.0f;
        return Vector3.Distance(lhs, rhs);
    }

    /// <summary>
    /// Gives the perpendicular distance from vecPos to the line through vecSrc and vecDest,
    /// computed as the sine of the angle times the hypotenuse.
    /// </summary>
    private float GetLengthLine(Vector3 vecSrc, Vector3 vecDest, Vector3 vecPos)
    {
        Vector3 rhs = vecDest - vecSrc;
        Vector3 from = vecPos - vecSrc;
        float magnitude = from.magnitude;
        rhs.Normalize();
        from.Normalize();
        return Mathf.Sin(Vector3.Angle(rhs, from) * 0.0174532924f) * magnitude;
    }

    private bool IsLocateInAngle(Vector3 vecDest, Vector3 vecPost, Vector3 vecSrc, float fAngle)
    {
        vecPost.y = 0.0f;
        Vector3 rhs1 = vecDest - vecPost;
        Vector3 rhs2 = vecSrc - vecPost;
        rhs1.y = 0.0f;
        rhs2.y = 0.0f;
        rhs1.Normalize();
        rhs2.Normalize();
        float num = Vector3.Angle(rhs1, rhs2);
        return num < fAngle;
    }

    private bool IsLocateInRegion(Vector3 vecPos, float fWidth, float fHeight)
    {
        return (double)this.mVecPos.x > (double)vecPos.x - (double)fWidth && (double)this.mVecPos.x < (double)vecPos.x + (double)fWidth && (double)this.mVecPos.z > (double)vecPos.z - (double)fHeight && (double)this.mVecPos.z < (double)vecPos.z + (double)fHeight;
    }

    /// <summary>
    /// Skill ids are bit flags; any shared bit counts as fitted.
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
    /// GetCoachSkillProb may overwrite fProb through ref before the roll. The skill counts as fired
    /// once the roll passes, even if the table manager is missing and no label or message goes out.
    /// </summary>
    public bool isCoachSkill(RalveRix.CoachSkill skill, float fProb)
    {
        int nLevel;
        if (!this.UISkill_Coach.GetCoachSkillProb(skill, ref fProb, out nLevel) || !this.DecideProb(fProb, 1f))
            return false;
        TableMgrSys instance = TableMgrSys.Instance;
        if (instance != null)
        {
            CoachSkillType coachSkillType = instance.GetCoachSkillType(nLevel);
            this.StartTweenLabel(coachSkillType.coachTypeName);
            this.sendActivateEffectCmd((int)coachSkillType.id);
        }
        return true;
    }

    public void sendActivateEffectCmd(int skilltype)
    {
        Cmd.ActivateEffectCmd data = new Cmd.ActivateEffectCmd();
        data.charid = this.mID;
        data.type = (Cmd.PropertyEffectType)skilltype;
        SingletonO<NetClient>.Instance.Client_SendCommand<Cmd.ActivateEffectCmd>((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.ACTIVATE_EFFECT_CMD, data, false);
    }

    /// <summary>
    /// Nothing is shown during replay or when there is no UI. cmd.type is the value used for the
    /// table lookup.
    /// </summary>
    public void recActivateEffectCmd(Cmd.ActivateEffectCmd cmd)
    {
        if (ReplaySys.Instance.isReplaying || this.mCharUI == null)
            return;
        TableMgrSys instance = TableMgrSys.Instance;
        if (!((UnityEngine.Object)instance != (UnityEngine.Object)null))
            return;
        this.mCharUI.StartTweenLabel(instance.GetCoachSkillType((int)cmd.type).coachTypeName);
    }

    /// <summary>
    /// Each top tag is cleared before its reference is dropped, because after that there is no
    /// handle left to clear it.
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
    /// The start position and previous state are recorded before the state is switched to stand.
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
    /// Clamps x between left and right and z between bottom and up. A point outside on both axes is
    /// moved to the corner.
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

    private void CheckOverlap(int nDir = 0, float overlapDis = 0.8f)
    {
        List<Character> listCharacters = SingletonO<CharManager>.Instance.getListCharacters();
        float magnitude;
        Vector3 vecOffset = Vector3.zero;
        Vector3 vecOtherPos = Vector3.zero;
        for (int index = 0; index < listCharacters.Count; ++index)
        {
            Character character = listCharacters[index];
            if (this.mID != character.mID)
            {
                FSM_PLAY mFsmPlay = character.mFSMPlay;
                vecOtherPos = character.mVecPos;
                vecOffset = this.mVecPos - vecOtherPos;
                vecOffset.y = 0.0f;
                magnitude = vecOffset.magnitude;
                vecOffset.Normalize();
                if (magnitude < overlapDis)
                {
                    if (this.mCurState == Cmd.CHARACTER_STATE.STATE_FACEUP && mFsmPlay == FSM_PLAY.FSM_PLAY_ATTACK)
                    {
                        // The push moves this player straight away from the other one so the gap
                        // ends at two cylinder radii. For example, with a radius of 0.4 and a gap
                        // of 0.5, it moves 0.3 and ends 0.8 apart. If both stand on the same spot
                        // the offset is zero and nothing moves.
                        float num = this.mfCylinderSize * 2f - magnitude;
                        Vector3 vecPos = this.mVecPos + vecOffset * num;
                        this.SetMotionPos(vecPos, false);
                    }
                    else if (this.mCurState == Cmd.CHARACTER_STATE.STATE_MOVE)
                    {
                        float num = this.mfCylinderSize * 2f - magnitude;
                        Vector3 vecPos = this.mVecPos + vecOffset * num;
                        this.SetMotionPos(vecPos, false);
                    }
                    // Only the first character found within overlapDis is handled, even when the
                    // current state allows no push.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Characters in the air or on the ground are ignored. Touching exactly at Dis counts as
    /// overlapping.
    /// </summary>
    private bool CheckIsInOverLap(float Dis = 1f)
    {
        List<Character> listCharacters = SingletonO<CharManager>.Instance.getListCharacters();
        for (int index = 0; index < listCharacters.Count; ++index)
        {
            Character character = listCharacters[index];
            if (character.mID != this.mID && !character.mIsInFly && !character.mIsInGround)
            {
                Vector3 lhs = this.mVecPos - character.mVecPos;
                lhs.y = 0.0f;
                if (lhs.magnitude <= Dis)
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Adjusts vecNextPos in place against every nearby character within two cylinder radii of it.
    /// Each later character is tested against the already adjusted position, so list order can
    /// change the result. Callers get the outcome through the ref argument.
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
            Character character = nearestCharacters[index];
            if (this.mID != character.mID && !character.mIgnoreCollision_OTHER)
            {
                Cmd.CHARACTER_STATE otherState = character.mCurState;
                vecOtherPos = character.mVecPos;
                vecOtherPos.y = 0.0f;
                // fLength is the flat distance from the other player to the proposed position, not
                // to the current one. vecLine points from the other player toward that position.
                vecLine = this.GetLineVector3(vecNextPos, vecOtherPos, ref fLength);
                Vector3 vecMoveDir = vecNextPos - this.mVecPos;
                vecMoveDir.y = 0.0f;
                vecMoveDir.Normalize();
                Vector3 vecToOther = vecOtherPos - this.mVecPos;
                float fAngle = Math.Abs(Vector3.Angle(vecMoveDir, vecToOther));
                if (fLength < this.mfCylinderSize * 2f)
                {
                    if (this.mCurState == Cmd.CHARACTER_STATE.STATE_BACKDOWN && (this.mCurStateType == Cmd.CharSkillTypeEnum.BackDownMove || this.mCurStateType == Cmd.CharSkillTypeEnum.BackDownMoveWithBody) && otherState != Cmd.CHARACTER_STATE.STATE_BACKDOWN)
                    {
                        // While backing down, only teammates and players in the steal-in state are
                        // sidestepped. The step is 0.3 along x, with the side taken from the
                        // cross-product sign, and only when the move heads within 60 degrees of
                        // them.
                        if (this.mTeamID == character.mTeamID || otherState == Cmd.CHARACTER_STATE.STATE_STEALIN)
                        {
                            Vector3 rhs = vecNextPos - this.mVecPos;
                            Vector3 lhs = character.mVecPos - this.mVecPos;
                            float num = Vector3.Angle(rhs, lhs);
                            if (num < 60f)
                            {
                                if (Vector3.Cross(lhs, rhs).y < 0f)
                                    vecNextPos.x = vecNextPos.x - 0.3f;
                                else
                                    vecNextPos.x = vecNextPos.x + 0.3f;
                            }
                        }
                    }
                    else if (this.mCurState == Cmd.CHARACTER_STATE.STATE_MOVE && character.mCurState == Cmd.CHARACTER_STATE.STATE_FACEUP)
                    {
                        if (fAngle > 80f)
                        {
                            vecNextPos = vecOtherPos + vecLine * this.mfCylinderSize * 2f;
                        }
                        else
                        {
                            Vector3 lhs = this.mVecPos - vecOtherPos;
                            lhs.y = 0.0f;
                            lhs.Normalize();
                            if (fLength < m_fMinDisRate * this.mfCylinderSize)
                                vecNextPos = vecOtherPos + lhs * m_fMinDisRate * this.mfCylinderSize;
                        }
                    }
                    else if (fAngle > fForwardAngle)
                    {
                        vecNextPos = vecOtherPos + vecLine * this.mfCylinderSize * 2f;
                    }
                    else
                    {
                        Vector3 lhs = this.mVecPos - vecOtherPos;
                        lhs.y = 0.0f;
                        lhs.Normalize();
                        if (fLength < m_fMinDisRate * this.mfCylinderSize)
                            vecNextPos = vecOtherPos + lhs * m_fMinDisRate * this.mfCylinderSize;
                    }
                }
            }
        }
        ProfilerSample.EndSample();
        return false;
    }

    /// <summary>
    /// Throttled: a message goes out only after more than COLLISION_GAP has passed since the last
    /// one, and sending resets the timer. The rotation is truncated to an int.
    /// </summary>
    public void SendCollisionCmd(ulong otherID)
    {
        if (this.m_fCollisionElapsedTime <= COLLISION_GAP)
            return;
        this.m_fCollisionElapsedTime = 0.0f;
        Cmd.CollisionOccurCmd data = new Cmd.CollisionOccurCmd();
        // collisioner is always the local character and destCharID is the one hit.
        data.collisioner = this.mID;
        data.destCharID = otherID;
        data.curPos = MatchTinyUtil.SendMsgPos(this.mVecPos);
        data.rotate = (int)this.mfRotate;
        SingletonO<NetClient>.Instance.Client_SendCommand<Cmd.CollisionOccurCmd>((ushort)Cmd.Command.SCENE_USER_PROTOCMD, (ushort)Cmd.SceneUserParam.COLLISION_OCCUR_CMD, data, false);
    }
}
