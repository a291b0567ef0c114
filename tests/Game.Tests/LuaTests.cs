/*
 * Tests the SLua bindings: Lua scripts calling bound game classes, errors raised inside bound
 * calls, readers built from Lua tables, timers and the table manager. The constructor runs the Lua
 * preload to completion without any frames and keeps the resulting state in mLua. Dispose resets
 * the statics these scripts change before the base teardown runs.
 */
using System.Collections;
using SLua;
using UnityEngine;
using Xunit;

public class LuaTests : GameTest
{
    private readonly LuaState mLua;

    public LuaTests()
    {
        IEnumerator preload = new GameObject("CSluaSys").AddComponent<CSluaSys>().preLoadLua();
        while (preload.MoveNext())
        {
        }
        mLua = SingletonO<MyLuaSrv>.Instance.luaState;
    }

    public override void Dispose()
    {
        SkillConfig.ConsoleBtn = false;
        GameSysManager.cameraPositionInt = 2;
        base.Dispose();
    }

    [Fact]
    public void LuaCallsTheBoundClasses()
    {
        // The skill mask 2^26 + 2^13 = 67117056 turns FreeLayup on and makes 2^13 = 8192 the next
        // drive-in skill. Lua numbers come back as long, so enum values and ints compare as 2L, 8L
        // and 3L.
        object[] ret = (object[])mLua.doString(@"
            SkillConfig.InitFromUISkill((1 << 26) | (1 << 13))
            SkillConfig.ConsoleBtn = true
            GameSysManager.setCameraPositionInt(3)
            return SkillConfig.FreeLayup, SkillConfig.GetNextDriveInSkill(), CSexType.Female, CAvatarPartType.ShoseLink,
                GameSysManager.getCameraPositionInt()");

        Assert.True(SkillConfig.ConsoleBtn);
        Assert.True(SkillConfig.FreeLayup);
        Assert.Equal(3, PlayerPrefs.GetInt("Settings_1_Camera_Position"));
        Assert.Equal(new object[] { true, 1L << 13, 2L, 8L, 3L }, ret);
    }

    [Fact]
    public void AnErrorInABoundCallIsALuaError()
    {
        // A string where a number is expected fails with a message mentioning format. Assigning
        // SkillConfig.Pass from Lua also fails, and Pass stays true. Neither failure stops the
        // script, which still returns the result of InitFromUISkill(0).
        object[] ret = (object[])mLua.doString(@"
            local ok, err = pcall(SkillConfig.InitFromUISkill, 'x')
            local setOk = pcall(function() SkillConfig.Pass = false end)
            return ok, err, setOk, SkillConfig.InitFromUISkill(0)");

        Assert.Equal(false, ret[0]);
        Assert.Contains("format", (string)ret[1]);
        Assert.Equal(false, ret[2]);
        Assert.Equal(true, ret[3]);
        Assert.True(SkillConfig.Pass);
    }

    [Fact]
    public void ReadersTakeATableWithoutItsFields()
    {
        // Neither table carries every field. The player table lacks charid, which is read as 0.
        // The first host row lacks charid and is read as null. The guest team is missing
        // altogether, leaving every slot null.
        mLua.doString("function BridgingClass.GetPlayerData() return { name = 'Nobody' } end " +
            "function BridgingClass.GetRoomData() return { host_team_user = { { name = 'NoCharid' }, " + Row + " } } end");

        Assert.Equal(0UL, UserData.Instance.curCharid);
        Assert.Equal("Nobody", UserData.Instance.curCharName);
        RoomRoleBaseData[] host = RoomData.Instance.hostTeamUser;
        Assert.Null(host[0]);
        Assert.Equal(10002UL, host[1].charid);
        Assert.Equal(new[] { 1, 2 }, host[1].partList);
        Assert.Equal(1, host[1].teamid);
        Assert.All(RoomData.Instance.guestTeamUser, Assert.Null);
    }

    [Fact]
    public void LuaBuildsAWidgetListPassesAVectorAndHearsOfAMissingScript()
    {
        StartGame();
        LuaFunction f = (LuaFunction)SingletonO<MyLuaSrv>.Instance.luaState.doString(@"
            return function(srv)
                local av = UIAvatar.CreateCAvatar(2, false, false)
                av:SetEulerAngles({ x = 0, y = 90, z = 0 })
                return ListUIWidget().Count, ListUIWidget(5).Capacity, av, pcall(srv.DoFile, srv, 'NoSuchScript')
            end");

        object[] ret = (object[])f.call(SingletonO<MyLuaSrv>.Instance);

        // The two List<UIWidget> constructors give an empty list and one with capacity 5. Lua's {
        // x, y, z } table is taken as a Vector3 for the avatar's rotation.
        Assert.Equal(new object[] { 0L, 5L }, ret[..2]);
        Assert.Equal(90f, ((UIAvatar)ret[2]).mAvatar.mAvatarModel.transform.eulerAngles.y, 3);
        // pcall turns the missing script into false plus a message naming its Lua path.
        Assert.Equal(false, ret[3]);
        Assert.Contains("Lua/NoSuchScript.lua", (string)ret[4]);
    }

    [Fact]
    public void LuaTimersFireAsTheGameRuns()
    {
        int fired = 0;
        new GameObject("GameRoot").AddComponent<CGameRoot>();
        // A 200 ms timer fires within 20 frames of 0.05 s (1 s) and does not fire again in 10
        // more.
        LuaTimer.add(200, id => fired++);

        Assert.True(PlayerLoop.RunUntil(() => fired == 1, 0.05f, 20));
        PlayerLoop.RunFrames(10, 0.05f);
        Assert.Equal(1, fired);
    }

    [Fact]
    public void EveryTableLoadsThroughTableMgrSys()
    {
        TableMgrSys tables = new GameObject("Tables").AddComponent<TableMgrSys>();
        // Loading is synchronous here, so each lookup below resolves at once: the chain from role
        // 2 to its model's parts, costume 2, and show skill 10005.
        tables.LoadTableCoFromLocal();

        RoleBase role = tables.GetRoleBase(2);
        Assert.Equal(2, role.needSex);
        Assert.All(tables.GetModelBase(role.modelID).mParts, id => Assert.NotNull(tables.GetAvatarBase(id)));
        Assert.NotNull(tables.GetAvatarBase(tables.GetCostume(2).ArtResource));
        Assert.Equal("m_layup_free", tables.GetSkillAnimationBase(tables.GetShowSkillType(10005).SkillAnimation).aniName);
        Assert.True(tables.haveLoadFinish);
    }

    /// <summary>
    /// A full host row, placed after one without charid so that both cases are read from one table.
    /// </summary>
    private const string Row = "{ charid = 10002, name = 'Mate', roleid = 2, skin_tone = 1, model = 2, faceid = 1, " +
        "modelScale = 0.95, modelHeight = 200, profession = 1, level = 3, partList = { 1, 2 } }";
}
