/*
 * Declares seven protobuf-net message contracts that carry ball actions (passes, intercepts,
 * alley-oops, shots and blocks) between peers as plain property bags with no logic of their own.
 * Every class begins with the same pair of routing fields, cmd at tag 1 and param at tag 2, whose
 * initial values are fixed per class, followed by character ids, integer codes, flags and MsgPos
 * positions. The serializer reads and writes each property through its ProtoMember tag. Properties
 * left at their DefaultValue are omitted from the output. Each instance keeps its own extension
 * buffer for tags it does not bind, so no state is shared between messages.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace Cmd
{
    /// <summary>
    /// Payload names two characters by id, an animation code, a flag, a target position and a
    /// rotation; tag numbers, not declaration order or property names, identify each field on the
    /// wire.
    /// </summary>
    [Serializable, ProtoContract(Name = "PassBallInNotifyCmd")]
    public class PassBallInNotifyCmd : IExtensible
    {

        /// <summary>
        /// The initializer matches the DefaultValue, so a new instance omits tag 1 when written,
        /// and reading data without tag 1 leaves this initializer in place; changing one of the
        /// pair without the other would make written and read values disagree.
        /// </summary>
        private Command _cmd = Command.SCENE_USER_PROTOCMD;
        [DefaultValue(Command.SCENE_USER_PROTOCMD), ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = DataFormat.TwosComplement)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }


        /// <summary>
        /// Like cmd, this value equals its DefaultValue and is normally absent from the bytes;
        /// after a read it comes from this initializer, so the SceneUserParam a receiver sees is
        /// whichever value is set here for this class.
        /// </summary>
        private SceneUserParam _param = SceneUserParam.PASS_BALL_IN_NOTIFY_CMD;
        [DefaultValue(SceneUserParam.PASS_BALL_IN_NOTIFY_CMD), ProtoMember(2, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }


        /// <summary>
        /// A ulong written as a plain varint; 0 is the default and is never written, so a zero id
        /// and a missing id read back the same.
        /// </summary>
        private ulong _charid;
        [DefaultValue(default(ulong)), ProtoMember(3, IsRequired = false, Name = "charid", DataFormat = DataFormat.TwosComplement)]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }


        private ulong _fcharid;
        [DefaultValue(default(ulong)), ProtoMember(4, IsRequired = false, Name = "fcharid", DataFormat = DataFormat.TwosComplement)]
        public ulong fcharid
        {
            get { return _fcharid; }
            set { _fcharid = value; }
        }


        /// <summary>
        /// TwosComplement writes a negative int as a ten-byte varint, so -1 costs ten bytes while 1
        /// costs one; 0 is the default and is skipped.
        /// </summary>
        private int _animType;
        [DefaultValue(default(int)), ProtoMember(5, IsRequired = false, Name = "animType", DataFormat = DataFormat.TwosComplement)]
        public int animType
        {
            get { return _animType; }
            set { _animType = value; }
        }


        /// <summary>
        /// False is the default and is omitted; true is written as a single varint byte of 1.
        /// </summary>
        private bool _nicePass;
        [DefaultValue(false), ProtoMember(6, IsRequired = false, Name = "nicePass", DataFormat = DataFormat.Default)]
        public bool nicePass
        {
            get { return _nicePass; }
            set { _nicePass = value; }
        }


        /// <summary>
        /// A nested message written length-delimited; null is the default and is not written, so a
        /// reader gets null whenever the sender left it unset and must check before using it.
        /// </summary>
        private MsgPos _tgtPos;
        [DefaultValue(null), ProtoMember(7, IsRequired = false, Name = "tgtPos", DataFormat = DataFormat.Default)]
        public MsgPos tgtPos
        {
            get { return _tgtPos; }
            set { _tgtPos = value; }
        }

        /// <summary>
        /// With TwosComplement, 90 fits in one varint byte, while -90 takes ten bytes because the
        /// sign bits fill the full 64-bit varint.
        /// </summary>
        private int _fRotate;
        [DefaultValue(default(int)), ProtoMember(8, IsRequired = false, Name = "fRotate", DataFormat = DataFormat.TwosComplement)]
        public int fRotate
        {
            get { return _fRotate; }
            set { _fRotate = value; }
        }

        /// <summary>
        /// Holds fields read under tags this class does not bind, so they survive a read-then-write
        /// round trip instead of being dropped.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Delegates to the library helper, which creates the buffer lazily only when
        /// createIfMissing is true, so a message with no unknown fields carries no extra
        /// allocation.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Carries an intercepting character, the character the ball came from, whether the ball will
    /// be taken, an animation code, a target position and a rotation.
    /// </summary>
    [Serializable, ProtoContract(Name = "PassInterceptAnimNotifyCmd")]
    public class PassInterceptAnimNotifyCmd : IExtensible
    {

        private Command _cmd = Command.SCENE_USER_PROTOCMD;
        [DefaultValue(Command.SCENE_USER_PROTOCMD), ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = DataFormat.TwosComplement)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }


        /// <summary>
        /// The per-class routing value; as with cmd, it matches its DefaultValue, so it is normally
        /// absent from the bytes and restored from this initializer on read.
        /// </summary>
        private SceneUserParam _param = SceneUserParam.PASS_INTERCEPT_ANIM_NOTIFY_CMD;
        [DefaultValue(SceneUserParam.PASS_INTERCEPT_ANIM_NOTIFY_CMD), ProtoMember(2, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }


        /// <summary>
        /// Id 0 is the default and is skipped on write, so receivers cannot tell an explicit zero
        /// from an unset id.
        /// </summary>
        private ulong _interceptcharid;
        [DefaultValue(default(ulong)), ProtoMember(3, IsRequired = false, Name = "interceptcharid", DataFormat = DataFormat.TwosComplement)]
        public ulong interceptcharid
        {
            get { return _interceptcharid; }
            set { _interceptcharid = value; }
        }


        /// <summary>
        /// Only true reaches the wire; an unset flag and an explicit false decode identically.
        /// </summary>
        private bool _willget;
        [DefaultValue(false), ProtoMember(4, IsRequired = false, Name = "willget", DataFormat = DataFormat.Default)]
        public bool willget
        {
            get { return _willget; }
            set { _willget = value; }
        }


        /// <summary>
        /// Written at tag 5, after the flag at tag 4; the reader matches by tag, so swapping the
        /// declarations here would not change the bytes.
        /// </summary>
        private ulong _fromcharid;
        [DefaultValue(default(ulong)), ProtoMember(5, IsRequired = false, Name = "fromcharid", DataFormat = DataFormat.TwosComplement)]
        public ulong fromcharid
        {
            get { return _fromcharid; }
            set { _fromcharid = value; }
        }


        /// <summary>
        /// Lowercase animtype here and animType in other classes are separate properties, each
        /// bound only by its own class's tag.
        /// </summary>
        private int _animtype;
        [DefaultValue(default(int)), ProtoMember(6, IsRequired = false, Name = "animtype", DataFormat = DataFormat.TwosComplement)]
        public int animtype
        {
            get { return _animtype; }
            set { _animtype = value; }
        }


        /// <summary>
        /// A null value writes nothing for tag 7, and a decoded message whose sender left it unset
        /// exposes null here.
        /// </summary>
        private MsgPos _tgtPos;
        [DefaultValue(null), ProtoMember(7, IsRequired = false, Name = "tgtPos", DataFormat = DataFormat.Default)]
        public MsgPos tgtPos
        {
            get { return _tgtPos; }
            set { _tgtPos = value; }
        }


        /// <summary>
        /// Same encoding as the other rotations: non-negative values under 128 take one byte,
        /// negatives take ten.
        /// </summary>
        private int _fRotate;
        [DefaultValue(default(int)), ProtoMember(8, IsRequired = false, Name = "fRotate", DataFormat = DataFormat.TwosComplement)]
        public int fRotate
        {
            get { return _fRotate; }
            set { _fRotate = value; }
        }

        /// <summary>
        /// Per-instance store for unbound tags, created on demand through the explicit IExtensible
        /// method below.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so callers reach it only through an IExtensible
        /// reference.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Holds a pass code, two character ids and both a current and a target position plus a
    /// rotation; the two positions are independent, and either may be null.
    /// </summary>
    [Serializable, ProtoContract(Name = "AllyoopAnimCmd")]
    public class AllyoopAnimCmd : IExtensible
    {

        private Command _cmd = Command.SCENE_USER_PROTOCMD;
        [DefaultValue(Command.SCENE_USER_PROTOCMD), ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = DataFormat.TwosComplement)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }


        private SceneUserParam _param = SceneUserParam.ALLYOOP_ANIM_CMD;
        [DefaultValue(SceneUserParam.ALLYOOP_ANIM_CMD), ProtoMember(2, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }


        /// <summary>
        /// Here the pass code takes tag 3 and charid tag 4, the reverse of AllyoopRetAnimCmd; tags
        /// are per class, so values cannot be copied between the two by tag number.
        /// </summary>
        private int _passtype;
        [DefaultValue(default(int)), ProtoMember(3, IsRequired = false, Name = "passtype", DataFormat = DataFormat.TwosComplement)]
        public int passtype
        {
            get { return _passtype; }
            set { _passtype = value; }
        }


        private ulong _charid;
        [DefaultValue(default(ulong)), ProtoMember(4, IsRequired = false, Name = "charid", DataFormat = DataFormat.TwosComplement)]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }


        /// <summary>
        /// Second character id; like charid, 0 is omitted and reads back as 0.
        /// </summary>
        private ulong _tcharid;
        [DefaultValue(default(ulong)), ProtoMember(5, IsRequired = false, Name = "tcharid", DataFormat = DataFormat.TwosComplement)]
        public ulong tcharid
        {
            get { return _tcharid; }
            set { _tcharid = value; }
        }


        /// <summary>
        /// Current position at tag 6; if null it is not written, and a reader sees null rather than
        /// an empty MsgPos.
        /// </summary>
        private MsgPos _curPos;
        [DefaultValue(null), ProtoMember(6, IsRequired = false, Name = "curPos", DataFormat = DataFormat.Default)]
        public MsgPos curPos
        {
            get { return _curPos; }
            set { _curPos = value; }
        }


        private int _fRotate;
        [DefaultValue(default(int)), ProtoMember(7, IsRequired = false, Name = "fRotate", DataFormat = DataFormat.TwosComplement)]
        public int fRotate
        {
            get { return _fRotate; }
            set { _fRotate = value; }
        }


        /// <summary>
        /// Target position at tag 8, after the rotation at tag 7, so the two positions are not
        /// adjacent on the wire.
        /// </summary>
        private MsgPos _tgtPos;
        [DefaultValue(null), ProtoMember(8, IsRequired = false, Name = "tgtPos", DataFormat = DataFormat.Default)]
        public MsgPos tgtPos
        {
            get { return _tgtPos; }
            set { _tgtPos = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Carries a character id, pass code, position, rotation, an integer result, a pass target id
    /// and a flight time in a single reply.
    /// </summary>
    [Serializable, ProtoContract(Name = "AllyoopRetAnimCmd")]
    public class AllyoopRetAnimCmd : IExtensible
    {

        private Command _cmd = Command.SCENE_USER_PROTOCMD;
        [DefaultValue(Command.SCENE_USER_PROTOCMD), ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = DataFormat.TwosComplement)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }


        private SceneUserParam _param = SceneUserParam.ALLYOOP_RET_CMD;
        [DefaultValue(SceneUserParam.ALLYOOP_RET_CMD), ProtoMember(2, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }


        /// <summary>
        /// Tag 3 here, unlike AllyoopAnimCmd where tag 3 is the pass code, so the two classes are
        /// not wire-compatible with each other.
        /// </summary>
        private ulong _charid;
        [DefaultValue(default(ulong)), ProtoMember(3, IsRequired = false, Name = "charid", DataFormat = DataFormat.TwosComplement)]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }


        private int _passtype;
        [DefaultValue(default(int)), ProtoMember(4, IsRequired = false, Name = "passtype", DataFormat = DataFormat.TwosComplement)]
        public int passtype
        {
            get { return _passtype; }
            set { _passtype = value; }
        }


        private MsgPos _curPos;
        [DefaultValue(null), ProtoMember(5, IsRequired = false, Name = "curPos", DataFormat = DataFormat.Default)]
        public MsgPos curPos
        {
            get { return _curPos; }
            set { _curPos = value; }
        }


        private int _fRotate;
        [DefaultValue(default(int)), ProtoMember(6, IsRequired = false, Name = "fRotate", DataFormat = DataFormat.TwosComplement)]
        public int fRotate
        {
            get { return _fRotate; }
            set { _fRotate = value; }
        }


        /// <summary>
        /// 0 is the default and is not written, so a zero result and an absent result are
        /// indistinguishable after decoding.
        /// </summary>
        private int _result;
        [DefaultValue(default(int)), ProtoMember(7, IsRequired = false, Name = "result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }


        /// <summary>
        /// Another ulong id; a value of 0 leaves tag 8 out of the output entirely.
        /// </summary>
        private ulong _passtarget;
        [DefaultValue(default(ulong)), ProtoMember(8, IsRequired = false, Name = "passtarget", DataFormat = DataFormat.TwosComplement)]
        public ulong passtarget
        {
            get { return _passtarget; }
            set { _passtarget = value; }
        }


        /// <summary>
        /// For an unsigned field TwosComplement is a plain varint, so 100 takes one byte, 300 takes
        /// two, and the largest uint takes five; 0 is omitted.
        /// </summary>
        private uint _flyms;
        [DefaultValue(default(uint)), ProtoMember(9, IsRequired = false, Name = "flyms", DataFormat = DataFormat.TwosComplement)]
        public uint flyms
        {
            get { return _flyms; }
            set { _flyms = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Shares field names and tags 1 through 5 with PassBallInNotifyCmd, and adds a result at tag 9
    /// in place of that class's flag at tag 6.
    /// </summary>
    [Serializable, ProtoContract(Name = "AllyoopStartNotifyCmd")]
    public class AllyoopStartNotifyCmd : IExtensible
    {

        private Command _cmd = Command.SCENE_USER_PROTOCMD;
        [DefaultValue(Command.SCENE_USER_PROTOCMD), ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = DataFormat.TwosComplement)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }


        /// <summary>
        /// Distinct from the other classes' param values, which is what separates this message from
        /// PassBallInNotifyCmd despite their overlapping fields.
        /// </summary>
        private SceneUserParam _param = SceneUserParam.ALLYOOP_START_NOTIFY_CMD;
        [DefaultValue(SceneUserParam.ALLYOOP_START_NOTIFY_CMD), ProtoMember(2, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }


        private ulong _charid;
        [DefaultValue(default(ulong)), ProtoMember(3, IsRequired = false, Name = "charid", DataFormat = DataFormat.TwosComplement)]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }


        private ulong _fcharid;
        [DefaultValue(default(ulong)), ProtoMember(4, IsRequired = false, Name = "fcharid", DataFormat = DataFormat.TwosComplement)]
        public ulong fcharid
        {
            get { return _fcharid; }
            set { _fcharid = value; }
        }


        private int _animType;
        [DefaultValue(default(int)), ProtoMember(5, IsRequired = false, Name = "animType", DataFormat = DataFormat.TwosComplement)]
        public int animType
        {
            get { return _animType; }
            set { _animType = value; }
        }


        /// <summary>
        /// No member here uses tag 6, so a tag 6 in incoming data binds to no property and is kept
        /// in the extension buffer instead.
        /// </summary>
        private MsgPos _tgtPos;
        [DefaultValue(null), ProtoMember(7, IsRequired = false, Name = "tgtPos", DataFormat = DataFormat.Default)]
        public MsgPos tgtPos
        {
            get { return _tgtPos; }
            set { _tgtPos = value; }
        }


        private int _fRotate;
        [DefaultValue(default(int)), ProtoMember(8, IsRequired = false, Name = "fRotate", DataFormat = DataFormat.TwosComplement)]
        public int fRotate
        {
            get { return _fRotate; }
            set { _fRotate = value; }
        }


        /// <summary>
        /// Integer outcome code; 0 is the default and is not written, so it reads back as 0 when
        /// absent.
        /// </summary>
        private int _result;
        [DefaultValue(default(int)), ProtoMember(9, IsRequired = false, Name = "result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// The largest message here: a shot code and result, paired success and failure indices, times,
    /// end positions and end vectors, plus a shot setting, current and target positions, a dunk
    /// flag and a rotation.
    /// </summary>
    [Serializable, ProtoContract(Name = "ShootBallAnimCmd")]
    public class ShootBallAnimCmd : IExtensible
    {

        private Command _cmd = Command.SCENE_USER_PROTOCMD;
        [DefaultValue(Command.SCENE_USER_PROTOCMD), ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = DataFormat.TwosComplement)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }


        private SceneUserParam _param = SceneUserParam.SHOOT_BALL_ANIM_CMD;
        [DefaultValue(SceneUserParam.SHOOT_BALL_ANIM_CMD), ProtoMember(2, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }


        private ulong _charid;
        [DefaultValue(default(ulong)), ProtoMember(3, IsRequired = false, Name = "charid", DataFormat = DataFormat.TwosComplement)]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }


        private int _shoottype;
        [DefaultValue(default(int)), ProtoMember(4, IsRequired = false, Name = "shoottype", DataFormat = DataFormat.TwosComplement)]
        public int shoottype
        {
            get { return _shoottype; }
            set { _shoottype = value; }
        }


        private int _result;
        [DefaultValue(default(int)), ProtoMember(5, IsRequired = false, Name = "result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }


        /// <summary>
        /// The four int fields at tags 6 to 9 pair success and failure values; each is independent
        /// and any left at 0 is skipped on write.
        /// </summary>
        private int _succIndex;
        [DefaultValue(default(int)), ProtoMember(6, IsRequired = false, Name = "succIndex", DataFormat = DataFormat.TwosComplement)]
        public int succIndex
        {
            get { return _succIndex; }
            set { _succIndex = value; }
        }


        private int _failIndex;
        [DefaultValue(default(int)), ProtoMember(7, IsRequired = false, Name = "failIndex", DataFormat = DataFormat.TwosComplement)]
        public int failIndex
        {
            get { return _failIndex; }
            set { _failIndex = value; }
        }


        private int _succTime;
        [DefaultValue(default(int)), ProtoMember(8, IsRequired = false, Name = "succTime", DataFormat = DataFormat.TwosComplement)]
        public int succTime
        {
            get { return _succTime; }
            set { _succTime = value; }
        }


        private int _failTime;
        [DefaultValue(default(int)), ProtoMember(9, IsRequired = false, Name = "failTime", DataFormat = DataFormat.TwosComplement)]
        public int failTime
        {
            get { return _failTime; }
            set { _failTime = value; }
        }


        /// <summary>
        /// Declared before tags 10 to 14, but the serializer orders output by tag number, so the
        /// four MsgPos fields at 15 to 18 are written after fRotate at tag 14.
        /// </summary>
        private MsgPos _succEndPos;
        [DefaultValue(null), ProtoMember(15, IsRequired = false, Name = "succEndPos", DataFormat = DataFormat.Default)]
        public MsgPos succEndPos
        {
            get { return _succEndPos; }
            set { _succEndPos = value; }
        }


        private MsgPos _failEndPos;
        [DefaultValue(null), ProtoMember(16, IsRequired = false, Name = "failEndPos", DataFormat = DataFormat.Default)]
        public MsgPos failEndPos
        {
            get { return _failEndPos; }
            set { _failEndPos = value; }
        }


        /// <summary>
        /// A direction carried in the MsgPos type; like the positions, null is the default and is
        /// written as nothing.
        /// </summary>
        private MsgPos _succEndVec;
        [DefaultValue(null), ProtoMember(17, IsRequired = false, Name = "succEndVec", DataFormat = DataFormat.Default)]
        public MsgPos succEndVec
        {
            get { return _succEndVec; }
            set { _succEndVec = value; }
        }


        private MsgPos _failEndVec;
        [DefaultValue(null), ProtoMember(18, IsRequired = false, Name = "failEndVec", DataFormat = DataFormat.Default)]
        public MsgPos failEndVec
        {
            get { return _failEndVec; }
            set { _failEndVec = value; }
        }


        /// <summary>
        /// The enum is written as its integer varint; a value equal to SHOOT_NONE matches the
        /// DefaultValue and is left out of the output.
        /// </summary>
        private ShootSet _shootSet;
        [DefaultValue(ShootSet.SHOOT_NONE), ProtoMember(10, IsRequired = false, Name = "shootSet", DataFormat = DataFormat.TwosComplement)]
        public ShootSet shootSet
        {
            get { return _shootSet; }
            set { _shootSet = value; }
        }


        /// <summary>
        /// Tag 11 current position, separate from the end positions; any of the six MsgPos fields
        /// in this class may decode as null independently.
        /// </summary>
        private MsgPos _curPos;
        [DefaultValue(null), ProtoMember(11, IsRequired = false, Name = "curPos", DataFormat = DataFormat.Default)]
        public MsgPos curPos
        {
            get { return _curPos; }
            set { _curPos = value; }
        }


        private MsgPos _tgtPos;
        [DefaultValue(null), ProtoMember(12, IsRequired = false, Name = "tgtPos", DataFormat = DataFormat.Default)]
        public MsgPos tgtPos
        {
            get { return _tgtPos; }
            set { _tgtPos = value; }
        }


        /// <summary>
        /// Only true is written, so decoding data from a sender that never set it yields false.
        /// </summary>
        private bool _bAnyDunk;
        [DefaultValue(false), ProtoMember(13, IsRequired = false, Name = "bAnyDunk", DataFormat = DataFormat.Default)]
        public bool bAnyDunk
        {
            get { return _bAnyDunk; }
            set { _bAnyDunk = value; }
        }


        /// <summary>
        /// Tag 14 is the highest tag declared below the end-position block; a negative rotation
        /// still costs ten bytes on the wire.
        /// </summary>
        private int _fRotate;
        [DefaultValue(default(int)), ProtoMember(14, IsRequired = false, Name = "fRotate", DataFormat = DataFormat.TwosComplement)]
        public int fRotate
        {
            get { return _fRotate; }
            set { _fRotate = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Carries a character id, a block code, three separate positions, two flags, a rotation and an
    /// integer failure code.
    /// </summary>
    [Serializable, ProtoContract(Name = "BlockAnimCmd")]
    public class BlockAnimCmd : IExtensible
    {

        private Command _cmd = Command.SCENE_USER_PROTOCMD;
        [DefaultValue(Command.SCENE_USER_PROTOCMD), ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = DataFormat.TwosComplement)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }


        private SceneUserParam _param = SceneUserParam.BLOCK_ANIM_CMD;
        [DefaultValue(SceneUserParam.BLOCK_ANIM_CMD), ProtoMember(2, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }


        private ulong _charid;
        [DefaultValue(default(ulong)), ProtoMember(3, IsRequired = false, Name = "charid", DataFormat = DataFormat.TwosComplement)]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }


        /// <summary>
        /// Integer code written as a varint; 0 is the default and is skipped.
        /// </summary>
        private int _blocktype;
        [DefaultValue(default(int)), ProtoMember(4, IsRequired = false, Name = "blocktype", DataFormat = DataFormat.TwosComplement)]
        public int blocktype
        {
            get { return _blocktype; }
            set { _blocktype = value; }
        }


        /// <summary>
        /// The three MsgPos fields (tags 5, 6 and 9) are independent nested messages; a null one is
        /// not written and decodes as null.
        /// </summary>
        private MsgPos _blockpos;
        [DefaultValue(null), ProtoMember(5, IsRequired = false, Name = "blockpos", DataFormat = DataFormat.Default)]
        public MsgPos blockpos
        {
            get { return _blockpos; }
            set { _blockpos = value; }
        }


        private MsgPos _targetPos;
        [DefaultValue(null), ProtoMember(6, IsRequired = false, Name = "targetPos", DataFormat = DataFormat.Default)]
        public MsgPos targetPos
        {
            get { return _targetPos; }
            set { _targetPos = value; }
        }


        /// <summary>
        /// Both this flag and IsUseBallLoc below transmit only when true; a receiver sees false for
        /// any it was not sent.
        /// </summary>
        private bool _useClient;
        [DefaultValue(false), ProtoMember(7, IsRequired = false, Name = "useClient", DataFormat = DataFormat.Default)]
        public bool useClient
        {
            get { return _useClient; }
            set { _useClient = value; }
        }


        private bool _IsUseBallLoc;
        [DefaultValue(false), ProtoMember(8, IsRequired = false, Name = "IsUseBallLoc", DataFormat = DataFormat.Default)]
        public bool IsUseBallLoc
        {
            get { return _IsUseBallLoc; }
            set { _IsUseBallLoc = value; }
        }


        /// <summary>
        /// Tag 9, placed after the two flags, so the positions in this class are not contiguous by
        /// tag.
        /// </summary>
        private MsgPos _curPos;
        [DefaultValue(null), ProtoMember(9, IsRequired = false, Name = "curPos", DataFormat = DataFormat.Default)]
        public MsgPos curPos
        {
            get { return _curPos; }
            set { _curPos = value; }
        }


        private int _fRotate;
        [DefaultValue(default(int)), ProtoMember(10, IsRequired = false, Name = "fRotate", DataFormat = DataFormat.TwosComplement)]
        public int fRotate
        {
            get { return _fRotate; }
            set { _fRotate = value; }
        }


        /// <summary>
        /// 0 is the default and is not written, so a zero failure code and an absent one are
        /// indistinguishable after decoding.
        /// </summary>
        private int _failReason;
        [DefaultValue(default(int)), ProtoMember(11, IsRequired = false, Name = "failReason", DataFormat = DataFormat.TwosComplement)]
        public int failReason
        {
            get { return _failReason; }
            set { _failReason = value; }
        }

        /// <summary>
        /// Same per-instance unknown-field buffer as the other classes, reached only through
        /// IExtensible.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
