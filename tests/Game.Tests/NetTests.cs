/*
 * Tests that the client's networking receives packets from a local server over TCP and UDP, and
 * hands scene messages to their handlers. The constructor starts mServer, so each test gets its
 * own server. Each test connects either a NetConnection-backed strategy or the full CNetSys path,
 * sends frames from the server side, and polls the connection's message queue with Pop. Payload's
 * two leading bytes are the two numbers the server's Send takes separately, so every message
 * received must equal Payload whole.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Cmd;
using GameServer;
using UnityEngine;
using Xunit;

public class NetTests : GameTest
{
    /// <summary>
    /// The leading 2 and 21 match the first two arguments of mServer.Send. The 300 filler bytes
    /// make a frame long enough to split after 100 bytes.
    /// </summary>
    private static readonly byte[] Payload = new byte[] { 2, 21 }.Concat(Enumerable.Repeat((byte)7, 300)).ToArray();
    private readonly NetConnection mConn = new NetConnection();
    /// <summary>
    /// Set only by ConnectTcp, so it stays null in tests that never call it; Dispose checks for
    /// that.
    /// </summary>
    private TcpConnectionStrategy mTcp;

    /// <summary>
    /// A handler owner that SceneMessageComesBackToItsHandler registers with CEventMgr, so the
    /// start-move message lands in Got.
    /// </summary>
    public class MoveProbe
    {
        public StartMoveUserCmd Got;

        public void revMove(StartMoveUserCmd cmd)
        {
            Got = cmd;
        }
    }

    public NetTests()
    {
        mServer.Start();
    }

    public override void Dispose()
    {
        if (mTcp != null)
            mTcp.Disconnect();
        base.Dispose();
    }

    private void ConnectTcp()
    {
        mTcp = new TcpConnectionStrategy(mConn);
        Assert.True(mTcp.Connect("127.0.0.1", mServer.TcpPort));
        // Connect returning true says nothing of the server side, so this waits up to 5000 ms
        // until the server counts exactly one client.
        Assert.True(SpinWait.SpinUntil(() => mServer.ClientCount == 1, 5000));
    }

    /// <summary>
    /// Retries Pop until it gives a message or the timeout in milliseconds runs out. A null result
    /// therefore means nothing arrived in time, and the tests rely on that.
    /// </summary>
    private static byte[] Pop(NetConnection conn, int timeout = 5000)
    {
        byte[] msg = null;
        SpinWait.SpinUntil(() => (msg = conn.m_msgQueue.Pop()) != null, timeout);
        return msg;
    }

    [Fact]
    public void EncryptedAndCompressedPacketsUnpack()
    {
        ConnectTcp();
        // The last two bool arguments choose the encoding, and each send turns on a different one;
        // both messages must unpack to the same Payload.
        mServer.Send(2, 21, Payload.Skip(2).ToArray(), false, true);
        mServer.Send(2, 21, Payload.Skip(2).ToArray(), true, false);
        Assert.Equal(Payload, Pop(mConn));
        Assert.Equal(Payload, Pop(mConn));
    }

    [Fact]
    public void SplitPacketUnpacksOnceWhole()
    {
        ConnectTcp();
        byte[] frame = LocalGameServer.Pack(Payload, false, false);
        // Only the first 100 bytes of the frame go out, so the client holds an incomplete packet.
        mServer.SendRaw(frame.Take(100).ToArray());
        // A partial frame must not yield a message, even after 200 ms.
        Assert.Null(Pop(mConn, 200));
        mServer.SendRaw(frame.Skip(100).ToArray());
        Assert.Equal(Payload, Pop(mConn));
        // After the rest arrives, exactly one message comes out, not a second copy.
        Assert.Null(Pop(mConn, 100));
    }

    [Fact]
    public void ZeroLengthPacketIsSkipped()
    {
        ConnectTcp();
        // Three zero bytes come ahead of a normal frame; only the frame's message should reach the
        // queue.
        mServer.SendRaw(new byte[3].Concat(LocalGameServer.Pack(Payload, false, false)).ToArray());
        Assert.Equal(Payload, Pop(mConn));
        Assert.Null(Pop(mConn, 100));
    }

    [Fact]
    public void SceneMessageGoesOverUdpWithKcp()
    {
        ConnectTcp();
        NetConnection udpConn = new NetConnection();
        UdpConnectionStrategy udp = new UdpConnectionStrategy(udpConn);
        Assert.True(udp.Connect("127.0.0.1", mServer.UdpPort));
        // KCP is set up before the first send over UDP.
        udp.InitKcp(1);
        udp.SendMsg(LocalGameServer.Pack(Payload, false, false));
        Assert.Equal(Payload, Pop(udpConn));
        udp.Disconnect();
        // The TCP connection's queue stays empty, so the message came back over UDP alone.
        Assert.Null(mConn.m_msgQueue.Pop());
    }

    /// <summary>
    /// The message also reaches CharManager.revMoveStateCmd, which moves the character it names.
    /// </summary>
    [Fact]
    public void SceneMessageComesBackToItsHandler()
    {
        MoveProbe probe = new MoveProbe();
        Func<object> owner = () => probe;
        List<byte[]> recorded = new List<byte[]>();
        Action<byte[]> recorder = recorded.Add;
        // Both registrations are removed in the finally block so that later tests don't see this
        // probe or recorder.
        CEventMgr.CommondHandlerOwners.Add(owner);
        CEventMgr.SceneMsgRecorders.Add(recorder);
        Character mover = new Character();
        // Id 9 matches cmd.charid below, so the move reaches this character.
        mover.mID = 9;
        SingletonO<CharManager>.Instance.addCharacter(mover);
        try
        {
            new GameObject("GameRoot").AddComponent<CGameRoot>();
            Assert.True(CNetSys.Instance.Connect("127.0.0.1", mServer.TcpPort));
            Assert.True(SpinWait.SpinUntil(() => mServer.ClientCount == 1, 5000));
            StartMoveUserCmd cmd = new StartMoveUserCmd();
            cmd.charid = 9;
            // The asserts below expect 1.5 to become 150 and -2 to become -200, a scale of 100 in
            // the message.
            cmd.tpos = MatchTinyUtil.SendMsgPos(new Vector3(1.5f, 0f, -2f));
            cmd.rotate = 270;
            SingletonO<NetClient>.Instance.Client_SendCommand(2u, (uint)SceneUserParam.START_MOVE_USER_CMD, cmd);
            Assert.True(Await(() => probe.Got != null));
            Assert.Equal(9UL, probe.Got.charid);
            Assert.Equal(150, probe.Got.tpos.x);
            Assert.Equal(-200, probe.Got.tpos.z);
            Assert.Equal(270, probe.Got.rotate);
            Assert.Equal(CHARACTER_STATE.STATE_MOVE, mover.mCurState);
            Assert.Equal(new Vector3(1.5f, 0f, -2f), mover.mMotionHander.targetPos);
            // The recorder saw the incoming message exactly once.
            Assert.Single(recorded);
            probe.Got = null;
            // Feeding the recorded bytes back through HandleCommond reaches the probe again. The
            // recorder still holds one entry afterwards, so replayed messages are not recorded a
            // second time.
            CEventMgr.Instance.HandleCommond(recorded[0]);
            Assert.Equal(9UL, probe.Got.charid);
            Assert.Single(recorded);
            Assert.Empty(PlayerLoop.Exceptions);
        }
        finally
        {
            SingletonO<CharManager>.Instance.removeCharacter(mover.mID);
            CEventMgr.CommondHandlerOwners.Remove(owner);
            CEventMgr.SceneMsgRecorders.Remove(recorder);
        }
    }
}
