using System;
using System.IO;
using Cmd;
using UnityEngine;
using Xunit;

/// <summary>
/// A match of me (10001) and a teammate against a rival, through the game's start, the network and
/// the server stand-in, which plays the server's part: its Answer turns my commands into replies.
/// I am a small forward who jumps high: F lays up (the bridge equips the free lay-up, 10005) and
/// UP+D near the rim always dunks.
/// </summary>
public class MatchTests : GameTest
{
    public MatchTests()
    {
        MapUserData me = Player(Me, 1, new Vector3(8f, 0f, 6f));
        me.profession = (uint)UserProfession.PRO_SF;
        me.attrs.Add(new OneAttr { attrtype = AttrType.StatJump, value = 150f });
        StartMatch(me, Player(Mate, 1, new Vector3(12f, 0f, 6f)), Player(Rival, 2, new Vector3(4f, 0f, 8f)));
    }

    private static byte[] Payload<T>(SceneUserParam param, T cmd)
    {
        MemoryStream stream = new MemoryStream();
        stream.WriteByte((byte)Command.SCENE_USER_PROTOCMD);
        stream.WriteByte((byte)param);
        ProtoBuf.Serializer.Serialize(stream, cmd);
        return stream.ToArray();
    }

    private static T Read<T>(byte[] payload)
    {
        return ProtoBuf.Serializer.Deserialize<T>(new MemoryStream(payload, 2, payload.Length - 2));
    }

    /// <summary>The command as the server answers it.</summary>
    private static byte[] Answer<T>(byte[] payload, Action<T> answer)
    {
        T cmd = Read<T>(payload);
        answer(cmd);
        return Payload((SceneUserParam)payload[1], cmd);
    }

    /// <summary>
    /// Runs until my character is in the state and then until it leaves it: each move it plays there
    /// is the magic that its Table_SkillAnimation row names, and the state is left within that
    /// magic's length from the move's start.
    /// </summary>
    private void PlaysAndEnds(CHARACTER_STATE state)
    {
        Character me = Char(Me);
        Assert.True(Await(() => me.mCurState == state));
        CharSkillTypeEnum move = CharSkillTypeEnum.None;
        float length = 0f;
        for (int frames = 0; me.mCurState == state; frames++)
        {
            if (me.mCurStateType != move)
            {
                move = me.mCurStateType;
                SkillAnimationBase row = TableMgrSys.Instance.GetSkillAnimationBase((int)move);
                Assert.True(row != null, move + " has no Table_SkillAnimation row");
                MagicFile magic = MagicFileSys.Instance.GetMagic(row.aniName);
                Assert.Equal(magic.getCurStateName(), me.mAvatar.GetMagicCurName());
                length = magic.getCurStateLength();
                frames = 0;
            }
            Assert.True(frames * Dt < length, move + " still plays after " + frames * Dt + " s");
            Run(1);
        }
    }

    /// <summary>
    /// With the ball mine, I run into the region and press the key there: my character plays the
    /// move of the state and leaves it, and the ball, scored for me, flies the server's curve into
    /// the rim and stays there at its end.
    /// </summary>
    private void RunAndScore(KeyCodeType run, DirEnum region, KeyCodeType key, CHARACTER_STATE state)
    {
        Play(1, Me);
        InputSys.Instance.PressKey(run);
        Assert.True(Await(() => Char(Me).mCharPosState == region));
        InputSys.Instance.PressKey(key);
        PlaysAndEnds(state);
        InputSys.Instance.ReleaseKey(key);
        InputSys.Instance.ReleaseKey(run);
        Vector3 rim = new Vector3(8f, 3.05f, 10.5f);
        Assert.Equal(Me, SingletonO<CharManager>.Instance.goalInPlayer);
        Assert.True(Await(() => Vector3.Distance(Ball.GetPos(), rim) < 0.1f));
        Run(15);
        Assert.True(Vector3.Distance(Ball.GetPos(), rim) < 0.1f);
    }

    [Fact]
    public void KeyMovesPlayTheirMagicAndEndAsTheServerAnswers()
    {
        mServer.Answer = payload =>
        {
            switch ((SceneUserParam)payload[1])
            {
                case SceneUserParam.SHOOT_BALL_ANIM_CMD: return Answer<ShootBallAnimCmd>(payload, c => c.result = 1);
                case SceneUserParam.LAYUP_ANIM_CMD: return Answer<LayUpAnimCmd>(payload, c => c.result = 1);
                case SceneUserParam.DUNK_ANIM_CMD: return Answer<DunkAnimCmd>(payload, c => c.result = 1);
                case SceneUserParam.REBOUND_ANIM_CMD: return Answer<ReboundAnimCmd>(payload, c => c.success = true);
                default: return payload;
            }
        };
        Play(1, Me);

        // D on the loose ball above me: the rebound catches it at its key.
        Send(SceneUserParam.BALL_STATE_CHANGE_CMD, new BallStateChangeCmd { ballpos = MatchTinyUtil.SendMsgPos(new Vector3(8f, 3.2f, 8f)), ballspeed = MatchTinyUtil.SendMsgPos(Vector3.up) });
        Assert.True(Await(() => Ball.eBallState == BALL_STATE.STATE_LOSEBALL));
        InputSys.Instance.PressKey(KeyCodeType.KEYCODE_D);
        PlaysAndEnds(CHARACTER_STATE.STATE_REBOUND);
        InputSys.Instance.ReleaseKey(KeyCodeType.KEYCODE_D);
        Assert.True(Vector3.Distance(Ball.GetPos(), Char(Me).mBallLink.transform.position) < 1e-3f);

        // UP+D towards the rim: a dunk; DOWN into 3-point range, then D held through the fake: a
        // 3-point shot; UP under the basket, then F: a lay-up.
        RunAndScore(KeyCodeType.KEYCODE_UP, DirEnum.REGION_DRIVEIN, KeyCodeType.KEYCODE_D, CHARACTER_STATE.STATE_DUNK);
        RunAndScore(KeyCodeType.KEYCODE_DOWN, DirEnum.REGION_3POINT, KeyCodeType.KEYCODE_D, CHARACTER_STATE.STATE_SHOOT);
        RunAndScore(KeyCodeType.KEYCODE_UP, DirEnum.REGION_GOALUNDER, KeyCodeType.KEYCODE_F, CHARACTER_STATE.STATE_LAYUP);

        // With the turn-180 skill, D while running away from the rim is a turnaround jump shot.
        Char(Me).UISkill_Normal_1 |= Skill_Out.MoveMiddleTurn180;
        RunAndScore(KeyCodeType.KEYCODE_DOWN, DirEnum.REGION_3POINT, KeyCodeType.KEYCODE_D, CHARACTER_STATE.STATE_SHOOT);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void KeyMovesMyCharacter()
    {
        Play(1, Me);
        Character me = Char(Me);
        InputSys.Instance.PressKey(KeyCodeType.KEYCODE_UP);
        Run(30);

        Assert.Equal(CHARACTER_STATE.STATE_MOVE, me.mCurState);
        Assert.Equal(8f, me.mVecPos.x, 3);
        Assert.Equal(6f + me.mSpeed * 30 * Dt, me.mVecPos.z, 3);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void KeyIsRefusedOutsidePlay()
    {
        Character me = Char(Me);
        InputSys.Instance.PressKey(KeyCodeType.KEYCODE_UP);
        Run(30);

        Assert.False(MatchSys.Instance.isCanGetKey);
        Assert.Equal(CHARACTER_STATE.STATE_STAND, me.mCurState);
        Assert.Equal(new Vector3(8f, 0f, 6f), me.mVecPos);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(0)]
    public void TheServersResultDecidesScoreOrMiss(int result)
    {
        mServer.Answer = payload =>
        {
            if (payload[1] != (byte)SceneUserParam.SHOOT_BALL_ANIM_CMD)
                return payload;
            ShootBallAnimCmd shot = Read<ShootBallAnimCmd>(payload);
            shot.result = result;
            return Payload(SceneUserParam.SHOOT_BALL_ANIM_CMD, shot);
        };
        Play(1, Me);
        InputSys.Instance.PressKey(KeyCodeType.KEYCODE_D);
        Assert.True(Await(() => Ball.eBallState == BALL_STATE.STATE_USEBALL_SHOOT && Ball.getBallElapsedTime() >= Ball.firstCurveTime));

        Assert.Equal(result == 1 ? Me : 0UL, SingletonO<CharManager>.Instance.goalInPlayer);
        Assert.Equal(result == 1, Vector3.Distance(Ball.GetPos(), new Vector3(8f, 3.05f, 10.5f)) < 0.1f);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void APassReachesTheTeammate()
    {
        mServer.Answer = payload =>
        {
            if (payload[1] != (byte)SceneUserParam.PASS_BALL_ANIM_CMD)
                return payload;
            PassBallAnimCmd pass = Read<PassBallAnimCmd>(payload);
            return Payload(SceneUserParam.PASS_BALL_RET_CMD, new PassBallRetCmd { charid = pass.charid, passtype = pass.passtype, passtarget = pass.tcharid, curPos = pass.curPos, flyms = 500, result = 1 });
        };
        Play(1, Me);
        InputSys.Instance.PressKey(KeyCodeType.KEYCODE_S);
        Assert.True(Await(() => SingletonO<CharManager>.Instance.mPassInCharacterID == Mate));
        Assert.Equal(CHARACTER_STATE.STATE_PASSOUT, Char(Me).mCurState);

        Send(SceneUserParam.BALL_STATE_CHANGE_CMD, new BallStateChangeCmd { isfly = true, ballpos = new MsgPos(), ballspeed = new MsgPos() });
        Transform catchPoint = Char(Mate).mSkeletonCtrl.m_catchMiddleNormal;
        Assert.True(Await(() => Ball.eBallState == BALL_STATE.STATE_USEBALL_PASS && Vector3.Distance(Ball.GetPos(), catchPoint.position) < 1e-3f));
        Send(SceneUserParam.PASS_BALL_IN_NOTIFY_CMD, new PassBallInNotifyCmd { charid = Mate, fcharid = Me, animType = (int)CharSkillTypeEnum.CatchPassFrontMiddle, tgtPos = new MsgPos { x = 1200, z = 600 } });
        Send(SceneUserParam.BALL_STATE_CHANGE_CMD, new BallStateChangeCmd { charid = Mate, ballpos = new MsgPos(), ballspeed = new MsgPos() });
        Assert.True(Await(() => Ball.HasBall(Mate)));
        Assert.Equal(CHARACTER_STATE.STATE_PASSIN, Char(Mate).mCurState);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void AStealIsAnsweredByTheServer()
    {
        Play(2, Rival);
        InputSys.Instance.PressKey(KeyCodeType.KEYCODE_S);
        Assert.True(Await(() => SingletonO<CharManager>.Instance.stealCharID == Me));
        Assert.Equal(CHARACTER_STATE.STATE_STEALIN, Char(Me).mCurState);

        Send(SceneUserParam.STEAL_OUT_ACTION_CMD, new StealOutActionCmd { charid = Rival, animType = (int)CharSkillTypeEnum.StealOutNormal, tgtPos = new MsgPos { x = 400, z = 800 } });
        Send(SceneUserParam.BALL_STATE_CHANGE_CMD, new BallStateChangeCmd { charid = Me, ballpos = new MsgPos(), ballspeed = new MsgPos() });
        Assert.True(Await(() => Ball.HasBall(Me)));
        Assert.Equal(CHARACTER_STATE.STATE_STEALOUT, Char(Rival).mCurState);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    /// <summary>
    /// A player whom the server adds to the room joins the three it sent before the match, where it placed him.
    /// </summary>
    [Fact]
    public void TheServerAddsAPlayerToTheRoom()
    {
        Send(SceneUserParam.ADD_MAP_USER_CMD, new AddMapUserCmd { user = Player(20002, 2, new Vector3(6f, 0f, 9f)) });
        Assert.True(Sync());

        Assert.Equal(new ulong[] { Me, Mate, Rival, 20002 }, CharMatchDatas.GetAllCharMatchDatas().Keys);
        Assert.Equal(new Vector3(6f, 0f, 9f), CharMatchDatas.GetAllCharMatchDatas()[20002].pos);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    /// <summary>
    /// The rival lays up towards me, 10 degrees off his line to the rim: D blocks it.
    /// </summary>
    [Fact]
    public void ADefenderInFrontOfALayUpBlocksIt()
    {
        BlockAnimCmd block = null;
        mServer.Answer = payload =>
        {
            if (payload[1] == (byte)SceneUserParam.BLOCK_ANIM_CMD)
                block = Read<BlockAnimCmd>(payload);
            return payload;
        };
        Play(2, Rival);
        Character rival = Char(Rival);
        Vector3 start = new Vector3(7.65f, 0f, 4f);
        Send(SceneUserParam.MOVE_POS_INFO_USER_CMD, new MovePosInfoUserCmd { charid = Rival, tpos = MatchTinyUtil.SendMsgPos(start) });
        Assert.True(Await(() => Vector3.Distance(rival.mVecPos, start) < 0.01f));
        Send(SceneUserParam.LAYUP_ANIM_CMD, new LayUpAnimCmd { charid = Rival, shoottype = (int)CharSkillTypeEnum.LayUpFreeSFMiddle, result = 1, curPos = MatchTinyUtil.SendMsgPos(start) });
        Assert.True(Await(() => rival.mCurState == CHARACTER_STATE.STATE_LAYUP && rival.GetLayUpElapsedTime() >= 0.3f));
        InputSys.Instance.PressKey(KeyCodeType.KEYCODE_D);

        Assert.True(Await(() => block != null));
        Assert.True(block.IsUseBallLoc);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
