using System.IO;
using Cmd;
using ProtoBuf;
using Xunit;

public class CmdTests
{
    [Fact]
    public void DunkAnimCmdReadsBackEqual()
    {
        DunkAnimCmd sent = new DunkAnimCmd();
        sent.charid = 42;
        sent.shootSet = ShootSet.SHOOT_DRIVEIN_DUNK;
        sent.bAnyDunk = true;
        sent.fRotate = -90;
        sent.curPos = MatchTinyUtil.SendMsgPos(new UnityEngine.Vector3(1.5f, 0f, -7.25f));

        MemoryStream ms = new MemoryStream();
        Serializer.Serialize(ms, sent);
        ms.Position = 0;
        DunkAnimCmd read = Serializer.Deserialize<DunkAnimCmd>(ms);

        Assert.Equal(SceneUserParam.DUNK_ANIM_CMD, read.param);
        Assert.Equal(42UL, read.charid);
        Assert.Equal(ShootSet.SHOOT_DRIVEIN_DUNK, read.shootSet);
        Assert.True(read.bAnyDunk);
        Assert.Equal(-90, read.fRotate);
        Assert.Equal(150, read.curPos.x);
        Assert.Equal(-725, read.curPos.z);
        Assert.Null(read.tgtPos);
    }
}
