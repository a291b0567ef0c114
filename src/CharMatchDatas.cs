/*
 * Keeps a static table of per-character match data keyed by character id, which holds the current
 * room type and is filled by server match data. Bulk or single adds convert the server position
 * and record each character's defence-area slot in CharManager. Later team, position and removal
 * updates go to both the table and the live Character objects in CharManager. Clear empties the
 * table and the first three teammate and enemy slots before each bulk add.
 */
using System.Collections.Generic;
using Cmd;
using UnityEngine;

public class CharMatchDatas
{
    public static Dictionary<ulong, CharMatchData> mCharMatchDatas = new Dictionary<ulong, CharMatchData>();
    /// <summary>
    /// Starts as lobby, where both flags below are false and no defence-area slots are recorded.
    /// </summary>
    public static RoomType mCurrentRoomType = RoomType.ROOM_LOBBY;

    public static bool bGetAdvanceState
    {
        // True for multi PVE, single PVE and PVP; unlike isNeedCombine it excludes the waiting
        // room.
        get { return mCurrentRoomType == RoomType.ROOM_MULTI_PVE || mCurrentRoomType == RoomType.ROOM_SINGLE_PVE || mCurrentRoomType == RoomType.ROOM_PVP; }
    }

    public static bool isNeedCombine
    {
        // True for PVP, single PVE and the waiting room, but not multi PVE.
        get { return (mCurrentRoomType == RoomType.ROOM_PVP || mCurrentRoomType == RoomType.ROOM_SINGLE_PVE || mCurrentRoomType == RoomType.ROOM_WAITING); }
    }

    /// <summary>
    /// 记录防守区域的队友/敌人角色id
    /// </summary>
    /// <param name="teamid">队伍号</param>
    /// <param name="playid">玩家id</param>
    /// <param name="charid">角色id</param>
    public static void DisposeDefenceArea(uint teamid, uint playid, ulong charid)
    {
        if (ApplicationHelper.IsOpenDefenceArea)
        {
            if (mCurrentRoomType == RoomType.ROOM_PVP || mCurrentRoomType == RoomType.ROOM_SINGLE_PVE || mCurrentRoomType == RoomType.ROOM_MULTI_PVE)
            {
                // Team 1 fills teammate slots from playid 1, and any other team fills enemy slots
                // from playid 4; for example, playid 5 on team 2 goes to mEnemy[1].
                if (teamid == 1)
                {
                    // playid is unsigned, so playid 0 wraps to a huge value and fails the length
                    // check instead of giving a negative index.
                    if ((playid - 1) < CharManager.Instance.mTeamate.Length && (playid - 1) >= 0)
                    {
                        CharManager.Instance.mTeamate[playid - 1] = charid;
                        CharManager.Instance.mTeamate_process[playid - 1] = charid;
                    }
                }
                else
                {
                    if ((playid - 4) < CharManager.Instance.mEnemy.Length && (playid - 4) >= 0)
                    {
                        CharManager.Instance.mEnemy[playid - 4] = charid;
                        CharManager.Instance.mEnemy_process[playid - 4] = charid;
                    }
                }
            }
        }
    }
    public static void AddAllCharMatchDatas(List<MapUserData> data)
    {
        // The whole table is replaced, so characters left out of the list are dropped.
        Clear();
        for (int i = 0; i < data.Count; i++)
        {
            CharMatchData cmd = new CharMatchData();
            cmd.charid = data[i].charid;
            cmd.name = data[i].name;
            cmd.profession = data[i].profession;
            cmd.level = data[i].level;
            cmd.roleid = data[i].roleid;
            cmd.skin_tone = data[i].skin_tone;
            cmd.teamid = data[i].teamid;
            cmd.faceid = data[i].faceid;
            cmd.costumeid = data[i].costumeid;
            cmd.pos = MatchTinyUtil.ReceiveServerVec(data[i].pos);
            cmd.fRotate = data[i].fRotate;
            cmd.attrs = data[i].attrs;
            cmd.playid = data[i].playid;
            // Dictionary.Add throws if the list holds the same charid twice.
            mCharMatchDatas.Add(cmd.charid, cmd);
            DisposeDefenceArea(cmd.teamid, data[i].playid, data[i].charid);
        }
    }

    /// <summary>
    /// 添加单个角色数据
    /// </summary>
    /// <param name="data"></param>
    public static void AddSingleCharMatchData(MapUserData data)
    {
        // A character already stored is ignored, so it is neither spawned again nor given a new
        // slot.
        if (mCharMatchDatas.ContainsKey(data.charid)) return;
        CharMatchData cmd = new CharMatchData();
        cmd.charid = data.charid;
        cmd.name = data.name;
        cmd.profession = data.profession;
        cmd.level = data.level;
        cmd.roleid = data.roleid;
        cmd.skin_tone = data.skin_tone;
        cmd.teamid = data.teamid;
        cmd.faceid = data.faceid;
        cmd.costumeid = data.costumeid;
        cmd.pos = MatchTinyUtil.ReceiveServerVec(data.pos);
        cmd.fRotate = data.fRotate;
        cmd.attrs = data.attrs;
        cmd.playid = data.playid;
        mCharMatchDatas.Add(cmd.charid, cmd);
        // Only in the pre-match state is the character also created, its resources loaded and the
        // pass info rebuilt.
        if (CGameRoot.CurState == EStateType.PreMatch)
        {
            CharManager.Instance.addCharacter(cmd);
            CharManager.Instance.LoadCharacterRes(cmd.charid);
            CharManager.Instance.InitPassQEInfo();
        }
        DisposeDefenceArea(cmd.teamid, data.playid, data.charid);

    }

    public static void RemoveCharacter(ulong charID)
    {
        if (mCharMatchDatas.ContainsKey(charID))
        {
            mCharMatchDatas.Remove(charID);
        }
        // CharManager is updated even when the id was not in the table.
        CharManager.Instance.removeCharacter(charID);
        CharManager.Instance.InitPassQEInfo();
    }

    /// <summary>
    /// 更新玩家队伍
    /// </summary>
    /// <param name="charID"></param>
    /// <param name="teamID"></param>
    public static void UpdateCharTeam(ulong charID, uint teamID)
    {
        if (mCharMatchDatas.ContainsKey(charID))
        {
            CharMatchData cmd = mCharMatchDatas[charID];
            cmd.teamid = teamID;
            // The changed copy is written back so the new team is kept even if CharMatchData is a
            // value type.
            mCharMatchDatas[charID] = cmd;
        }
        Character character = CharManager.Instance.getCharacter(charID);
        if (character != null)
        {
            // The live character also gets the team, when it exists.
            character.mTeamID = (int)teamID;
        }
    }

    /// <summary>
    /// 更新角色位置和朝向
    /// </summary>
    /// <param name="charID"></param>
    /// <param name="data"></param>
    public static void UpdateCharPosAndBall(ulong charID, SyncAllEntryPosCmd.EntryPos data)
    {
        Character character = CharManager.Instance.getCharacter(charID);
        if (character == null)
        {
            Debug.LogError("没有找到角色ID : " + charID);
            return;
        }
        // The received server position is stored and applied as the motion position, and the
        // character is then put back into its standing state.
        character.mVecServerPos = MatchTinyUtil.ReceiveServerVec(data.pos);
        character.SetMotionPos(MatchTinyUtil.ReceiveServerVec(data.pos), true);
        character.SetMotionRotate(data.rotate, true);
        character.revToStandState();
    }

    public static void Clear()
    {
        mCharMatchDatas.Clear();
        // Only the first three slots are zeroed, and the _process arrays are left as they are.
        for (int i = 0; i < 3; ++i)
        {
            CharManager.Instance.mTeamate[i] = 0;
            CharManager.Instance.mEnemy[i] = 0;
        }
    }

    public static Dictionary<ulong, CharMatchData> GetAllCharMatchDatas()
    {
        // Returns the live table, not a copy, so caller changes affect it.
        return mCharMatchDatas;
    }
}
