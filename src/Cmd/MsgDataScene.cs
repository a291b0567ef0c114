/*
 * Declares the protobuf-net message contracts for the ball-game scene: syncing a user's own index,
 * ball actions and state changes, dropping, catching and losing the ball, steals, passes and pass
 * results, and deleting an entity. Every class pairs a cmd member set to SCENE_USER_PROTOCMD with
 * a param member whose initial value is the class's own SceneUserParam entry. Payload members
 * follow, each identified on the wire by its ProtoMember tag number. Positions and speeds travel
 * either as plain int triples or as nested MsgPos messages. Each class implements IExtensible, so
 * fields it does not declare are kept in extensionObject and written back out. No type here calls
 * another; they only carry data that is filled before serialization or read after it.
 */
using System;
using ProtoBuf;
//场景协议
namespace Cmd
{
    //同步一个自身信息
    [Serializable, ProtoContract(Name = @"MovePosInfoSelfUserCmd")]
    public class MovePosInfoSelfUserCmd : IExtensible
    {
        /// <summary>
        /// The initial value equals the DefaultValue attribute, so a newly built message already
        /// holds the right cmd. Because protobuf-net skips a non-required member that equals its
        /// DefaultValue, cmd is not written at all unless it is changed. A receiver that never sees
        /// tag 1 keeps this initial value, so both sides must build the object the same way.
        /// </summary>
        private Command _cmd = Command.SCENE_USER_PROTOCMD;
        /// <summary>
        /// Tag 1 with varint wire type gives the key byte (1 &lt;&lt; 3) | 0 = 0x08. TwosComplement
        /// writes an enum as its underlying integer.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        /// <summary>
        /// Works the same way as cmd: left at MOVE_POS_INFO_SELF_USER_CMD, no tag 2 is sent, and
        /// the receiving object gets this value from its own initial value rather than from the
        /// bytes.
        /// </summary>
        private SceneUserParam _param = SceneUserParam.MOVE_POS_INFO_SELF_USER_CMD;
        [ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(SceneUserParam.MOVE_POS_INFO_SELF_USER_CMD)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// Zero is the default, so index 0 is left off the wire and an empty payload decodes to 0.
        /// With TwosComplement a negative index such as -1 is sign-extended to 64 bits and costs
        /// ten bytes, while 300 costs two bytes (0xAC 0x02).
        /// </summary>
        private int _index;
        [ProtoMember(3, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// Stores fields whose tags this class does not declare, so they survive a read and write
        /// round trip. It stays null until a read meets an unknown tag or GetExtensionObject is
        /// called with createIfMissing true, which makes Extensible create the store.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// 球动作协议(开始或结束)
    /// </summary>
    [Serializable, ProtoContract(Name = @"BallActionCmd")]
    public class BallActionCmd : IExtensible
    {
        /// <summary>
        /// cmd and param follow the same default-omission rule as in MovePosInfoSelfUserCmd, so
        /// only payload tags usually appear on the wire.
        /// </summary>
        private Command _cmd = Command.SCENE_USER_PROTOCMD;
        [System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
        [ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = DataFormat.TwosComplement)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private SceneUserParam _param = SceneUserParam.BALL_ACTION_CMD;
        [System.ComponentModel.DefaultValue(SceneUserParam.BALL_ACTION_CMD)]
        [ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = DataFormat.TwosComplement)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// atype is required, so protobuf-net writes it even when it holds the enum's zero value.
        /// The optional members of this class are dropped whenever they equal their defaults.
        /// </summary>
        private BallActionType _atype;
        [ProtoMember(3, IsRequired = true, Name = @"atype", DataFormat = DataFormat.TwosComplement)]
        public BallActionType atype
        {
            get { return _atype; }
            set { _atype = value; }
        }
        /// <summary>
        /// timeBegin is declared before x, y and z but carries tag 7. Tags, not declaration order,
        /// identify members on the wire, so moving declarations is harmless. Changing a tag number
        /// breaks decoding by any peer that still uses the old number.
        /// </summary>
        private ulong _timeBegin;
        [ProtoMember(7, IsRequired = false, Name = @"timeBegin", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong timeBegin
        {
            get { return _timeBegin; }
            set { _timeBegin = value; }
        }
        /// <summary>
        /// x, y and z (tags 4 to 6) are plain ints rather than a MsgPos, so they hold whole numbers
        /// only; a caller with fractional values must convert them before assigning. Each zero
        /// component is omitted.
        /// </summary>
        private int _x;
        [ProtoMember(4, IsRequired = false, Name = @"x", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int x
        {
            get { return _x; }
            set { _x = value; }
        }
        private int _y;
        [ProtoMember(5, IsRequired = false, Name = @"y", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int y
        {
            get { return _y; }
            set { _y = value; }
        }
        private int _z;
        [ProtoMember(6, IsRequired = false, Name = @"z", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int z
        {
            get { return _z; }
            set { _z = value; }
        }
        /// <summary>
        /// speedx, speedy and speedz (tags 8 to 10) mirror x, y and z as whole-number ints. A
        /// negative component, such as a speed of -5, costs ten bytes because it is sign-extended.
        /// </summary>
        private int _speedx;
        [ProtoMember(8, IsRequired = false, Name = @"speedx", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int speedx
        {
            get { return _speedx; }
            set { _speedx = value; }
        }
        private int _speedy;
        [ProtoMember(9, IsRequired = false, Name = @"speedy", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int speedy
        {
            get { return _speedy; }
            set { _speedy = value; }
        }
        /// <summary>
        /// Tag 10 still fits in a one-byte key: 10 &lt;&lt; 3 = 0x50. Tags up to 15 keep
        /// single-byte keys.
        /// </summary>
        private int _speedz;
        [ProtoMember(10, IsRequired = false, Name = @"speedz", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int speedz
        {
            get { return _speedz; }
            set { _speedz = value; }
        }
        /// <summary>
        /// owner uses tag 11 (key 0x58) and is unsigned, so any ulong fits, though values near the
        /// top of the range need up to ten varint bytes. An owner of 0 is omitted and cannot be
        /// told apart from an owner that was never set.
        /// </summary>
        private ulong _owner;
        [ProtoMember(11, IsRequired = false, Name = @"owner", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong owner
        {
            get { return _owner; }
            set { _owner = value; }
        }
        /// <summary>
        /// This is a separate unknown-field store from the one in MovePosInfoSelfUserCmd; each
        /// message instance keeps only its own.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    //删除一个实体
    [Serializable, ProtoContract(Name = @"DelEntryCmd")]
    public class DelEntryCmd : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;
        [ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private SceneUserParam _param = SceneUserParam.DEL_ENTRY_CMD;
        [ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(SceneUserParam.DEL_ENTRY_CMD)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// entryid is required, so it is written even when 0. Because it is unsigned,
        /// TwosComplement encodes it as a plain varint, with no sign extension.
        /// </summary>
        private ulong _entryid;
        [ProtoMember(3, IsRequired = true, Name = @"entryid", DataFormat = DataFormat.TwosComplement)]
        public ulong entryid
        {
            get { return _entryid; }
            set { _entryid = value; }
        }
        /// <summary>
        /// The initial value ROOM_PVP matches the DefaultValue, so a PVP message omits tag 4 and a
        /// receiver that gets no tag 4 reads ROOM_PVP. Any other RoomType is written explicitly
        /// with key 0x20.
        /// </summary>
        private RoomType _type = RoomType.ROOM_PVP;
        [ProtoMember(4, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(RoomType.ROOM_PVP)]
        public RoomType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// 足球状态改变
    /// </summary>
    [Serializable, ProtoContract(Name = @"BallStateChangeCmd")]
    public class BallStateChangeCmd : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;
        [System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
        [ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = DataFormat.TwosComplement)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private SceneUserParam _param = SceneUserParam.BALL_STATE_CHANGE_CMD;
        [System.ComponentModel.DefaultValue(SceneUserParam.BALL_STATE_CHANGE_CMD)]
        [ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = DataFormat.TwosComplement)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// charid defaults to 0 and is omitted at 0, so a charid of 0 looks the same on the wire as
        /// an unset one.
        /// </summary>
        private ulong _charid;
        [ProtoMember(3, IsRequired = false, Name = @"charid", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }
        /// <summary>
        /// For a bool, DataFormat.Default means a varint of 0 or 1. false is the default and is
        /// omitted, so only a true flag reaches the wire, as key 0x20 followed by 0x01.
        /// </summary>
        private bool _isfly;
        [ProtoMember(4, IsRequired = false, Name = @"isfly", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isfly
        {
            get { return _isfly; }
            set { _isfly = value; }
        }
        /// <summary>
        /// ballpos is a nested MsgPos, written length-delimited with key (5 &lt;&lt; 3) | 2 = 0x2A.
        /// A null reference is simply not written, and after decoding a message without it the
        /// property stays null, so readers must check before they dereference it.
        /// </summary>
        private MsgPos _ballpos;
        [ProtoMember(5, IsRequired = false, Name = @"ballpos", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos ballpos
        {
            get { return _ballpos; }
            set { _ballpos = value; }
        }
        /// <summary>
        /// ballspeed reuses MsgPos for a speed vector, with key 0x32 for tag 6. Like ballpos, it is
        /// null whenever the sender left it unset.
        /// </summary>
        private MsgPos _ballspeed;
        [ProtoMember(6, IsRequired = false, Name = @"ballspeed", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos ballspeed
        {
            get { return _ballspeed; }
            set { _ballspeed = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    //足球掉落
    [Serializable, ProtoContract(Name = @"BallDropBallCmd")]
    public class BallDropBallCmd : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;
        [System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
        [ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = DataFormat.TwosComplement)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private SceneUserParam _param = SceneUserParam.BALL_DROP_BALL_CMD;
        [System.ComponentModel.DefaultValue(SceneUserParam.BALL_DROP_BALL_CMD)]
        [ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = DataFormat.TwosComplement)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// As in the other ball messages, charid 0 is omitted, so a receiver cannot tell it from an
        /// unset id.
        /// </summary>
        private ulong _charid;
        [ProtoMember(3, IsRequired = false, Name = @"charid", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }
        /// <summary>
        /// speedvec is the only vector in this message and uses the same MsgPos type. It is null
        /// when absent, so code reading it must check before use.
        /// </summary>
        private MsgPos _speedvec;
        [ProtoMember(4, IsRequired = false, Name = @"speedvec", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos speedvec
        {
            get { return _speedvec; }
            set { _speedvec = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //拿到球坐标
    [Serializable, ProtoContract(Name = @"CatchBallInfoCmd")]
    public class CatchBallInfoCmd : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;
        [System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
        [ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = DataFormat.TwosComplement)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private SceneUserParam _param = SceneUserParam.CATCH_BALL_INFO_CMD;
        [System.ComponentModel.DefaultValue(SceneUserParam.CATCH_BALL_INFO_CMD)]
        [ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = DataFormat.TwosComplement)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        private ulong _charid;
        [ProtoMember(3, IsRequired = false, Name = @"charid", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }
        /// <summary>
        /// Putting DefaultValue before ProtoMember changes nothing: attribute order has no effect
        /// on serialization.
        /// </summary>
        private int _animtype;
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"animtype", DataFormat = DataFormat.TwosComplement)]
        public int animtype
        {
            get { return _animtype; }
            set { _animtype = value; }
        }
        /// <summary>
        /// ballpos and tgtPos are independent references. If the same MsgPos object is assigned to
        /// both, they share one instance, and a later change made through either property shows in
        /// both.
        /// </summary>
        private MsgPos _ballpos;
        [ProtoMember(5, IsRequired = false, Name = @"ballpos", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos ballpos
        {
            get { return _ballpos; }
            set { _ballpos = value; }
        }
        private MsgPos _tgtPos;
        [ProtoMember(6, IsRequired = false, Name = @"tgtPos", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos tgtPos
        {
            get { return _tgtPos; }
            set { _tgtPos = value; }
        }
        /// <summary>
        /// fRotate is an int, so a rotation with a fractional part must be converted by the caller.
        /// As with every TwosComplement int here, a negative value costs ten bytes.
        /// </summary>
        private int _fRotate;
        [ProtoMember(7, IsRequired = false, Name = @"fRotate", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fRotate
        {
            get { return _fRotate; }
            set { _fRotate = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    //丢失球
    [Serializable, ProtoContract(Name = @"LoseBallInfoCmd")]
    public class LoseBallInfoCmd : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;
        [ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private SceneUserParam _param = SceneUserParam.LOSE_BALL_INFO_CMD;
        [ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(SceneUserParam.LOSE_BALL_INFO_CMD)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// charid is the only payload. When it is 0, every member equals its default and
        /// extensionObject is null, so the whole message serializes to zero bytes.
        /// </summary>
        private ulong _charid;
        [ProtoMember(3, IsRequired = false, Name = @"charid", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    //进入抢断动作 
    [Serializable, ProtoContract(Name = @"StealInAnimCmd")]
    public class StealInAnimCmd : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;
        [ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private SceneUserParam _param = SceneUserParam.STEAL_IN_ANIM_CMD;
        [ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(SceneUserParam.STEAL_IN_ANIM_CMD)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        private ulong _charid;
        [ProtoMember(3, IsRequired = false, Name = @"charid", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }
        /// <summary>
        /// animtype is an int whose values are not constrained here; 0 is the default and is
        /// omitted.
        /// </summary>
        private int _animtype;
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"animtype", DataFormat = DataFormat.TwosComplement)]
        public int animtype
        {
            get { return _animtype; }
            set { _animtype = value; }
        }
        /// <summary>
        /// curPos follows the nested-MsgPos rules: key 0x2A for tag 5, and null when absent.
        /// </summary>
        private MsgPos _curPos;
        [ProtoMember(5, IsRequired = false, Name = @"curPos", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos curPos
        {
            get { return _curPos; }
            set { _curPos = value; }
        }
        /// <summary>
        /// result is a plain int with default 0. A zero result sends no tag 6, so a receiver sees 0
        /// both when result is unset and when it is sent as 0.
        /// </summary>
        private int _result;
        [ProtoMember(6, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// protobuf-net compares guidetext against POINTS_NONE: it omits the member when the value
        /// equals POINTS_NONE and writes any other ActionPointsText with tag 7 (key 0x38).
        /// </summary>
        private ActionPointsText _guidetext;
        [System.ComponentModel.DefaultValue(ActionPointsText.POINTS_NONE)]
        [ProtoMember(7, IsRequired = false, Name = @"guidetext", DataFormat = DataFormat.TwosComplement)]
        public ActionPointsText guidetext
        {
            get { return _guidetext; }
            set { _guidetext = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    //做抢断动作
    [Serializable, ProtoContract(Name = @"StealOutActionCmd")]
    public class StealOutActionCmd : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;
        [ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private SceneUserParam _param = SceneUserParam.STEAL_OUT_ACTION_CMD;
        [ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(SceneUserParam.STEAL_OUT_ACTION_CMD)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        private ulong _charid;
        [ProtoMember(3, IsRequired = false, Name = @"charid", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }
        /// <summary>
        /// The Name here is animType with a capital T, while other messages use animtype. The
        /// binary encoding uses only tag 4, so the differing Name does not change the bytes.
        /// </summary>
        private int _animType;
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"animType", DataFormat = DataFormat.TwosComplement)]
        public int animType
        {
            get { return _animType; }
            set { _animType = value; }
        }
        /// <summary>
        /// tgtPos is tag 5 here, tag 6 in CatchBallInfoCmd and tag 8 in PassBallAnimCmd. Tags are
        /// numbered per message, so code copied between these classes must follow each class's own
        /// numbers.
        /// </summary>
        private MsgPos _tgtPos;
        [ProtoMember(5, IsRequired = false, Name = @"tgtPos", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos tgtPos
        {
            get { return _tgtPos; }
            set { _tgtPos = value; }
        }
        /// <summary>
        /// The same int rotation as in CatchBallInfoCmd, but at tag 6 rather than 7.
        /// </summary>
        private int _fRotate;
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name = @"fRotate", DataFormat = DataFormat.TwosComplement)]
        public int fRotate
        {
            get { return _fRotate; }
            set { _fRotate = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //传球动画
    [Serializable, ProtoContract(Name = @"PassBallAnimCmd")]
    public class PassBallAnimCmd : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;
        [ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private SceneUserParam _param = SceneUserParam.PASS_BALL_ANIM_CMD;
        [System.ComponentModel.DefaultValue(SceneUserParam.PASS_BALL_ANIM_CMD)]
        [ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = DataFormat.TwosComplement)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// Unlike most messages in this group, passtype takes tag 3 and charid moves to tag 4.
        /// </summary>
        private int _passtype;
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"passtype", DataFormat = DataFormat.TwosComplement)]
        public int passtype
        {
            get { return _passtype; }
            set { _passtype = value; }
        }
        private ulong _charid;
        [ProtoMember(4, IsRequired = false, Name = @"charid", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }
        /// <summary>
        /// tcharid is a second character id alongside charid. Both default to 0 and are omitted at
        /// 0.
        /// </summary>
        private ulong _tcharid;
        [System.ComponentModel.DefaultValue(default(ulong))]
        [ProtoMember(5, IsRequired = false, Name = @"tcharid", DataFormat = DataFormat.TwosComplement)]
        public ulong tcharid
        {
            get { return _tcharid; }
            set { _tcharid = value; }
        }
        /// <summary>
        /// curPos (tag 6) and tgtPos (tag 8) are separate nested MsgPos members; either may be null
        /// after decoding.
        /// </summary>
        private MsgPos _curPos;
        [ProtoMember(6, IsRequired = false, Name = @"curPos", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos curPos
        {
            get { return _curPos; }
            set { _curPos = value; }
        }
        /// <summary>
        /// fRotate sits at tag 7 between the two positions; tag numbers need not follow the order
        /// of the members.
        /// </summary>
        private int _fRotate;
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name = @"fRotate", DataFormat = DataFormat.TwosComplement)]
        public int fRotate
        {
            get { return _fRotate; }
            set { _fRotate = value; }
        }
        /// <summary>
        /// tgtPos is written with key (8 &lt;&lt; 3) | 2 = 0x42 when it is not null.
        /// </summary>
        private MsgPos _tgtPos;
        [ProtoMember(8, IsRequired = false, Name = @"tgtPos", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos tgtPos
        {
            get { return _tgtPos; }
            set { _tgtPos = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    //传球返回对象
    [Serializable, ProtoContract(Name = @"PassBallRetCmd")]
    public class PassBallRetCmd : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;
        [ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private SceneUserParam _param = SceneUserParam.PASS_BALL_RET_CMD;
        [ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(SceneUserParam.PASS_BALL_RET_CMD)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// charid keeps tag 3 here, and passtype moves to tag 4, the reverse of PassBallAnimCmd.
        /// </summary>
        private ulong _charid;
        [ProtoMember(3, IsRequired = false, Name = @"charid", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }
        private int _passtype;
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"passtype", DataFormat = DataFormat.TwosComplement)]
        public int passtype
        {
            get { return _passtype; }
            set { _passtype = value; }
        }
        private MsgPos _curPos;
        [ProtoMember(5, IsRequired = false, Name = @"curPos", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos curPos
        {
            get { return _curPos; }
            set { _curPos = value; }
        }
        private int _fRotate;
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name = @"fRotate", DataFormat = DataFormat.TwosComplement)]
        public int fRotate
        {
            get { return _fRotate; }
            set { _fRotate = value; }
        }
        /// <summary>
        /// result defaults to 0, and a zero result is not sent.
        /// </summary>
        private int _result;
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// passtarget is an unsigned character-sized id with default 0; like every optional ulong
        /// here, a value of 0 is omitted.
        /// </summary>
        private ulong _passtarget;
        [System.ComponentModel.DefaultValue(default(ulong))]
        [ProtoMember(8, IsRequired = false, Name = @"passtarget", DataFormat = DataFormat.TwosComplement)]
        public ulong passtarget
        {
            get { return _passtarget; }
            set { _passtarget = value; }
        }
        /// <summary>
        /// flyms is an unsigned 32-bit value, so it ranges from 0 to 4294967295 and cannot be
        /// negative. A value of 1000 encodes as the two bytes 0xE8 0x07.
        /// </summary>
        private uint _flyms;
        [System.ComponentModel.DefaultValue(default(uint))]
        [ProtoMember(9, IsRequired = false, Name = @"flyms", DataFormat = DataFormat.TwosComplement)]
        public uint flyms
        {
            get { return _flyms; }
            set { _flyms = value; }
        }
        /// <summary>
        /// tgtPos takes tag 10, after flyms at 9. Its key is (10 &lt;&lt; 3) | 2 = 0x52, and it is
        /// absent whenever it is null.
        /// </summary>
        private MsgPos _tgtPos;
        [ProtoMember(10, IsRequired = false, Name = @"tgtPos", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos tgtPos
        {
            get { return _tgtPos; }
            set { _tgtPos = value; }
        }
        /// <summary>
        /// This is the per-instance unknown-field store; it lets a message read from a peer with
        /// more tags be passed on without losing them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
