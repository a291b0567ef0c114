using System.IO;
using Cmd;
using UnityEngine;
using Xunit;

/// <summary>
/// A match of me (10001) and a teammate against a rival, through the game's start, the network and
/// the server stand-in, which plays the server's part: its Answer turns my commands into replies.
/// </summary>
public class MatchTests : GameTest
{
    public MatchTests()
    {
        StartMatch(Player(Me, 1, new Vector3(8f, 0f, 6f)), Player(Mate, 1, new Vector3(12f, 0f, 6f)), Player(Rival, 2, new Vector3(4f, 0f, 8f)));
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
}
