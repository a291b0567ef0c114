/*
 * Converts positions between Unity world units and the server's integer-friendly scale,
 * multiplying by 100 when sending and dividing by 100 when receiving. It also maps the server's
 * position-index enum to fixed court points and facing angles. The Vector3 conversions all write
 * into one static scratch vector and return it. Because Vector3 is a struct, each caller receives
 * its own copy.
 */
using System.Collections.Generic;
using UnityEngine;

public static class MatchTinyUtil
{
    /// <summary>
    /// Shared scratch vector that every Vector3 conversion overwrites before returning its value.
    /// </summary>
    static Vector3 AssitTempVec = Vector3.zero;

    /// <summary>
    /// use for send, *100;
    /// </summary>
    public static Vector3 SendServerVec(Vector3 pos)
    {
        // Example: 1.25 world units becomes 125 for the server.
        AssitTempVec.x = pos.x * 100;
        AssitTempVec.y = pos.y * 100;
        AssitTempVec.z = pos.z * 100;
        return AssitTempVec;
    }

    public static Vector3 SendServerVec(float x, float y, float z)
    {
        AssitTempVec.x = x * 100;
        AssitTempVec.y = y * 100;
        AssitTempVec.z = z * 100;
        return AssitTempVec;
    }

    /// <summary>
    /// use for receive, /100;
    /// </summary>
    public static Vector3 ReceiveServerVec(float posX, float posY, float posZ)
    {
        // Float division, so 350 from the server becomes 3.5 world units.
        AssitTempVec.x = posX / 100;
        AssitTempVec.y = posY / 100;
        AssitTempVec.z = posZ / 100;
        return AssitTempVec;
    }

    public static Vector3 ReceiveServerVec(Cmd.MsgPos pos)
    {
        // Dividing by 100f keeps the fractional part even when the message fields are integers.
        AssitTempVec.x = pos.x / 100f;
        AssitTempVec.y = pos.y / 100f;
        AssitTempVec.z = pos.z / 100f;
        return AssitTempVec;
    }

    public static Cmd.MsgPos SendMsgPos(Vector3 vec)
    {
        Cmd.MsgPos tmpMsgPos = new Cmd.MsgPos();
        // The int cast truncates toward zero: 1.239 becomes 123.9 and then 123, and -0.015 becomes
        // -1.5 and then -1.
        tmpMsgPos.x = (int)(vec.x * 100);
        tmpMsgPos.y = (int)(vec.y * 100);
        tmpMsgPos.z = (int)(vec.z * 100);
        return tmpMsgPos;
    }

    public static Cmd.MsgPos ConvertToMsgPos(Vector3 pos, ref Cmd.MsgPos msgPos)
    {
        // Fills the passed MsgPos in place with the same truncating scale as SendMsgPos, then also
        // returns it.
        msgPos.x = (int)(pos.x * 100);
        msgPos.y = (int)(pos.y * 100);
        msgPos.z = (int)(pos.z * 100);
        return msgPos;
    }

    public static Vector3 ReceiveServerIndexPos(Cmd.PBPosIndex nIndex)
    {
        // Each integer value from 0 to 12 is looked up directly, so each must be a key in
        // PosDefine. Any other value gets the NONE point (8,0,6).
        if ((int)nIndex >= 0 && (int)nIndex <= 12)
        {
            return PosDefine[nIndex];
        }
        else
        {
            return PosDefine[Cmd.PBPosIndex.PBPOSINDEX_NONE];
        }
    }
    public static float ReceiveServerIndexRotation(Cmd.PBPosIndex nIndex)
    {
        // Yaw in degrees by group: attack left/mid/right face 0, defend left/mid/right face 180,
        // the attack center/up/down group faces 90 and the defence group faces 270. Unknown values
        // face 0.
        switch (nIndex)
        {
            case Cmd.PBPosIndex.PBPOSINDEX_ATTACK_LEFT:
            case Cmd.PBPosIndex.PBPOSINDEX_ATTACK_MID:
            case Cmd.PBPosIndex.PBPOSINDEX_ATTACK_RIGHT:
                return 0;
            case Cmd.PBPosIndex.PBPOSINDEX_DEFEND_LEFT:
            case Cmd.PBPosIndex.PBPOSINDEX_DEFEND_MID:
            case Cmd.PBPosIndex.PBPOSINDEX_DEFEND_RIGHT:
                return 180;
            case Cmd.PBPosIndex.PBPOSINDEX_ATTACK_CENTER:
            case Cmd.PBPosIndex.PBPOSINDEX_ATTACK_UP:
            case Cmd.PBPosIndex.PBPOSINDEX_ATTACK_DOWN:
                return 90;
            case Cmd.PBPosIndex.PBPOSINDEX_DEFENCE_CENTER:
            case Cmd.PBPosIndex.PBPOSINDEX_DEFENCE_UP:
            case Cmd.PBPosIndex.PBPOSINDEX_DEFENCE_DOWN:
                return 270;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Court points with y always 0. The attack and defence groups mirror each other around x = 8,
    /// for example attack up (5,0,8) and defence up (11,0,8).
    /// </summary>
    static readonly Dictionary<Cmd.PBPosIndex, Vector3> PosDefine = new Dictionary<Cmd.PBPosIndex, Vector3>
    {
        { Cmd.PBPosIndex.PBPOSINDEX_ATTACK_LEFT, new Vector3( 5.0f,0,3f)},
        { Cmd.PBPosIndex.PBPOSINDEX_ATTACK_MID,  new Vector3( 8.0f,0,2f)},
        { Cmd.PBPosIndex.PBPOSINDEX_ATTACK_RIGHT,new Vector3(11.0f,0,3f)},
        { Cmd.PBPosIndex.PBPOSINDEX_DEFEND_LEFT, new Vector3( 5.0f,0,7f)},
        { Cmd.PBPosIndex.PBPOSINDEX_DEFEND_MID, new Vector3( 8.0f,0,5f)},
        { Cmd.PBPosIndex.PBPOSINDEX_DEFEND_RIGHT, new Vector3(11.0f,0,7f)},
        { Cmd.PBPosIndex.PBPOSINDEX_ATTACK_CENTER,new Vector3(7.0f,0,6f)},
        { Cmd.PBPosIndex.PBPOSINDEX_ATTACK_UP,    new Vector3( 5.0f,0,8f)},
        { Cmd.PBPosIndex.PBPOSINDEX_ATTACK_DOWN,  new Vector3( 5.0f,0,4f)},
        { Cmd.PBPosIndex.PBPOSINDEX_DEFENCE_CENTER,new Vector3(9.0f,0,6f)},
        { Cmd.PBPosIndex.PBPOSINDEX_DEFENCE_UP,   new Vector3(11.0f,0,8f)},
        { Cmd.PBPosIndex.PBPOSINDEX_DEFENCE_DOWN, new Vector3(11.0f,0,4f)},
        { Cmd.PBPosIndex.PBPOSINDEX_NONE, new Vector3(8.0f,0,6f)},
    };

}
