/*
 * Declares the wire contracts, read and written by protobuf-net, for a family of scene-user
 * animation messages: screening, being screened, face-up, cross-over, drive-in, check, back-down,
 * being backed down and tip-off. Each class starts with the same two fields, cmd (field 1) and
 * param (field 2), whose initial values mark which message it is. These are followed by character
 * ids, an animation type, positions as MsgPos sub-messages and an integer rotation. Fields left at
 * their declared default are not written. Unknown fields seen while reading are kept in a
 * per-instance extension object so they are written back out.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Cmd
{
    /// <summary>
    /// Message for one character's screen animation: who (charid), which animation (animtype),
    /// where it stands (curPos) and its facing (fRotate). The contract Name feeds schema naming
    /// only, because the wire carries field numbers alone. Renumbering a ProtoMember breaks
    /// compatibility with peers, but renaming a property does not.
    /// </summary>
    [Serializable, ProtoContract(Name = "ScreenAnimCmd")]
    public class ScreenAnimCmd : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This initializer must equal the DefaultValue below. protobuf-net skips writing a value
        /// equal to DefaultValue, and a reader that finds the field absent keeps this initializer.
        /// If the two disagree, an unchanged value silently turns into a different one on the other
        /// side.
        /// </summary>
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        /// <summary>
        /// Because IsRequired is false and the value matches DefaultValue, a message whose cmd was
        /// never changed does not write field 1 at all. For example, new ScreenAnimCmd { charid =
        /// 7, animtype = 2 } serializes only fields 3 and 4.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return this._cmd; }
            set { this._cmd = value; }
        }
        /// <summary>
        /// The per-class param default is what tells one of these messages from another. This one
        /// is SCREEN_ANIM_CMD, while each sibling class below uses its own SceneUserParam member
        /// with the same field number 2.
        /// </summary>
        private SceneUserParam _param = SceneUserParam.SCREEN_ANIM_CMD;

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(SceneUserParam.SCREEN_ANIM_CMD)]
        public SceneUserParam param
        {
            get { return this._param; }
            set { this._param = value; }
        }
        /// <summary>
        /// The id is written as an unsigned varint when nonzero. A zero id is omitted, and a reader
        /// then sees 0, so 0 cannot be told apart from "not sent".
        /// </summary>
        private ulong _charid = 0;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "charid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong charid
        {
            get { return this._charid; }
            set { this._charid = value; }
        }

        private int _animtype = 0;

        /// <summary>
        /// With TwosComplement, a signed int is sent as a plain varint. Values 0 to 127 take one
        /// byte, but any negative value is sign-extended to ten bytes; for example, -1 becomes ten
        /// bytes rather than one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "animtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int animtype
        {
            get { return this._animtype; }
            set { this._animtype = value; }
        }

        /// <summary>
        /// Null is both the initializer and the DefaultValue, so no position is written until one
        /// is assigned. Readers must expect null when the sender never set it.
        /// </summary>
        private MsgPos _curPos = null;

        /// <summary>
        /// DataFormat.Default for a class type makes this a length-prefixed nested MsgPos message
        /// under field 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos curPos
        {
            get { return this._curPos; }
            set { this._curPos = value; }
        }

        private int _fRotate = 0;

        /// <summary>
        /// The rotation is an int, not a float. Like animtype, a negative angle costs ten bytes on
        /// the wire; for example, -90 is written in ten bytes where 90 takes one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "fRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fRotate
        {
            get { return this._fRotate; }
            set { this._fRotate = value; }
        }

        /// <summary>
        /// Holds fields this contract does not declare. It is lazily filled by protobuf-net during
        /// deserialization and replayed on serialization, so a newer peer's extra fields survive a
        /// read-modify-write pass through this class.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible member that protobuf-net calls. With createIfMissing false it can
        /// return null when nothing unknown was read, and with true it allocates storage into
        /// extensionObject through the ref argument.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two-sided variant of the screen animation that carries state for both the acting character
    /// and the screened character. Every "screened" field pairs with an unprefixed one: ids 3/4,
    /// animations 6/7, targets 8/9, rotations 10/11. Both MsgPos targets are null until set.
    /// </summary>
    [Serializable, ProtoContract(Name = "BeScreenedAnimCmd")]
    public class BeScreenedAnimCmd : global::ProtoBuf.IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        [ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return this._cmd; }
            set { this._cmd = value; }
        }
        /// <summary>
        /// Distinguishes this message from ScreenAnimCmd, whose field layout starts the same way
        /// but whose param default is SCREEN_ANIM_CMD.
        /// </summary>
        private SceneUserParam _param = SceneUserParam.BE_SCREENED_ANIM_CMD;

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(SceneUserParam.BE_SCREENED_ANIM_CMD)]
        public SceneUserParam param
        {
            get { return this._param; }
            set { this._param = value; }
        }
        /// <summary>
        /// Id of the acting character, while screenedCharID holds the other party. Either one being
        /// 0 means it was omitted on the wire.
        /// </summary>
        private ulong _charid = 0;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "charid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong charid
        {
            get { return this._charid; }
            set { this._charid = value; }
        }

        /// <summary>
        /// Second character's id in field 4. Note that field 4 is animtype in ScreenAnimCmd, so
        /// field numbers are not shared meaningfully across these classes.
        /// </summary>
        private ulong _screenedCharID = 0;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "screenedCharID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong screenedCharID
        {
            get { return this._screenedCharID; }
            set { this._screenedCharID = value; }
        }

        /// <summary>
        /// Only one current position is carried, for the acting character. The screened character's
        /// end point comes only through screenedTgtPos.
        /// </summary>
        private MsgPos _curPos = null;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos curPos
        {
            get { return this._curPos; }
            set { this._curPos = value; }
        }

        /// <summary>
        /// Declared uint here, while the other classes use int for animtype. It cannot hold a
        /// negative value and is written as an unsigned varint, so a value of 200 takes two bytes.
        /// </summary>
        private uint _animtype = 0;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "animtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint animtype
        {
            get { return this._animtype; }
            set { this._animtype = value; }
        }

        /// <summary>
        /// Animation for the screened character, encoded like animtype above. A value of 0 is not
        /// written.
        /// </summary>
        private uint _screenedAnimtype = 0;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "screenedAnimtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint screenedAnimtype
        {
            get { return this._screenedAnimtype; }
            set { this._screenedAnimtype = value; }
        }

        /// <summary>
        /// Destination for the acting character. It stays null and unwritten unless assigned.
        /// </summary>
        private MsgPos _tgtPos = null;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "tgtPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos tgtPos
        {
            get { return this._tgtPos; }
            set { this._tgtPos = value; }
        }

        /// <summary>
        /// Destination for the screened character, independent of tgtPos, so a receiver may get one
        /// without the other.
        /// </summary>
        private MsgPos _screenedTgtPos = null;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "screenedTgtPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos screenedTgtPos
        {
            get { return this._screenedTgtPos; }
            set { this._screenedTgtPos = value; }
        }

        /// <summary>
        /// Facing of the acting character, numbered 10 here where ScreenAnimCmd uses 6 for fRotate.
        /// </summary>
        private int _fRotate = 0;

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "fRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fRotate
        {
            get { return this._fRotate; }
            set { this._fRotate = value; }
        }

        /// <summary>
        /// Facing of the screened character. It follows the same int, ten-bytes-when-negative
        /// encoding as fRotate.
        /// </summary>
        private int _screenedfRotate = 0;

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "screenedfRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int screenedfRotate
        {
            get { return this._screenedfRotate; }
            set { this._screenedfRotate = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Face-up animation for a single character. Its layout matches ScreenAnimCmd for fields 1 to 6
    /// and adds a target position as field 7, after the rotation.
    /// </summary>
    [Serializable, ProtoContract(Name = "FaceUpAnimCmd")]
    public class FaceUpAnimCmd : global::ProtoBuf.IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return this._cmd; }
            set { this._cmd = value; }
        }
        /// <summary>
        /// Only the param default separates this contract from the others when the same fields 1 to
        /// 6 are present.
        /// </summary>
        private SceneUserParam _param = SceneUserParam.FACE_UP_ANIM_CMD;

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(SceneUserParam.FACE_UP_ANIM_CMD)]
        public SceneUserParam param
        {
            get { return this._param; }
            set { this._param = value; }
        }
        private ulong _charid = 0;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "charid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong charid
        {
            get { return this._charid; }
            set { this._charid = value; }
        }

        /// <summary>
        /// Signed animation type, as in ScreenAnimCmd, and not the uint used in BeScreenedAnimCmd.
        /// </summary>
        private int _animtype = 0;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "animtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int animtype
        {
            get { return this._animtype; }
            set { this._animtype = value; }
        }

        private MsgPos _curPos = null;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos curPos
        {
            get { return this._curPos; }
            set { this._curPos = value; }
        }

        private int _fRotate = 0;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "fRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fRotate
        {
            get { return this._fRotate; }
            set { this._fRotate = value; }
        }

        /// <summary>
        /// tgtPos is numbered 7 here, after fRotate, while in BeScreenedAnimCmd it is 8 and in
        /// TipOffAnimCmd 6. Each class must be read with its own contract.
        /// </summary>
        private MsgPos _tgtPos = null;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "tgtPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos tgtPos
        {
            get { return this._tgtPos; }
            set { this._tgtPos = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Cross-over animation between the character in charID and a second character in destCharID.
    /// It also carries a position, a rotation and an integer tHand. Property names use camel case
    /// (charID, animType), unlike the lower-case ones above. Only the numbers matter on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = "CrossOverAnimCmd")]
    public class CrossOverAnimCmd : global::ProtoBuf.IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return this._cmd; }
            set { this._cmd = value; }
        }
        private SceneUserParam _param = SceneUserParam.CROSSOVER_ANIM_CMD;

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(SceneUserParam.CROSSOVER_ANIM_CMD)]
        public SceneUserParam param
        {
            get { return this._param; }
            set { this._param = value; }
        }
        /// <summary>
        /// Field 3 is the acting character here too, but it is named charID; code that copies
        /// between these classes has to map the names by hand.
        /// </summary>
        private ulong _charID = 0;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "charID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong charID
        {
            get { return this._charID; }
            set { this._charID = value; }
        }

        private int _animType = 0;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "animType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int animType
        {
            get { return this._animType; }
            set { this._animType = value; }
        }

        /// <summary>
        /// The second character involved. Field 5 holds this id, so curPos moves to field 6 in this
        /// message.
        /// </summary>
        private ulong _destCharID = 0;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "destCharID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong destCharID
        {
            get { return this._destCharID; }
            set { this._destCharID = value; }
        }

        private MsgPos _curPos = null;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos curPos
        {
            get { return this._curPos; }
            set { this._curPos = value; }
        }

        private int _fRotate = 0;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "fRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fRotate
        {
            get { return this._fRotate; }
            set { this._fRotate = value; }
        }
        /// <summary>
        /// Initialized with default(int), which is 0, matching the DefaultValue, so an unset tHand
        /// is omitted just like the zero-initialized fields.
        /// </summary>
        private int _tHand = default(int);

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "tHand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tHand
        {
            get { return this._tHand; }
            set { this._tHand = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Drive-in animation message, with the same first seven fields as CrossOverAnimCmd except that
    /// tgtPos takes field 7. fRotate and tHand therefore move to 8 and 9, and a boolean flag is
    /// added as field 10.
    /// </summary>
    [Serializable, ProtoContract(Name = "DirveInAnimCmd")]
    public class DirveInAnimCmd : global::ProtoBuf.IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return this._cmd; }
            set { this._cmd = value; }
        }
        private SceneUserParam _param = SceneUserParam.DIRVEIN_ANIM_CMD;

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(SceneUserParam.DIRVEIN_ANIM_CMD)]
        public SceneUserParam param
        {
            get { return this._param; }
            set { this._param = value; }
        }

        private ulong _charID = 0;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "charID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong charID
        {
            get { return this._charID; }
            set { this._charID = value; }
        }

        private int _animType = 0;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "animType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int animType
        {
            get { return this._animType; }
            set { this._animType = value; }
        }

        /// <summary>
        /// Id of the other character in the drive-in, with 0 meaning none was written.
        /// </summary>
        private ulong _destCharID = 0;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "destCharID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong destCharID
        {
            get { return this._destCharID; }
            set { this._destCharID = value; }
        }
        private MsgPos _curPos = null;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos curPos
        {
            get { return this._curPos; }
            set { this._curPos = value; }
        }

        /// <summary>
        /// Optional destination. It is null when absent, so receivers check it before use.
        /// </summary>
        private MsgPos _tgtPos = null;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "tgtPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos tgtPos
        {
            get { return this._tgtPos; }
            set { this._tgtPos = value; }
        }

        private int _fRotate = 0;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "fRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fRotate
        {
            get { return this._fRotate; }
            set { this._fRotate = value; }
        }

        /// <summary>
        /// Same tHand meaning and encoding as in CrossOverAnimCmd, but under field number 9 instead
        /// of 8.
        /// </summary>
        private int _tHand = 0;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "tHand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tHand
        {
            get { return this._tHand; }
            set { this._tHand = value; }
        }

        /// <summary>
        /// Default false matches the DefaultValue below, so only true is written (as varint 1). A
        /// reader that sees no field 10 gets false.
        /// </summary>
        private bool _isBeginDirve = default(bool);

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "isBeginDirve", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool isBeginDirve
        {
            get { return this._isBeginDirve; }
            set { this._isBeginDirve = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Check animation between charID and destCharID. Unlike its siblings it has no curPos, only a
    /// target position (field 6) and a rotation (field 7).
    /// </summary>
    [Serializable, ProtoContract(Name = "CheckAnimCmd")]
    public class CheckAnimCmd : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same cmd default as every message in this namespace, so the param field is what
        /// identifies a CheckAnimCmd.
        /// </summary>
        private Command _cmd = Command.SCENE_USER_PROTOCMD;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return this._cmd; }
            set { this._cmd = value; }
        }
        private SceneUserParam _param = SceneUserParam.CHECK_ANIM_CMD;

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(SceneUserParam.CHECK_ANIM_CMD)]
        public SceneUserParam param
        {
            get { return this._param; }
            set { this._param = value; }
        }

        private ulong _charID = 0;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "charID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong charID
        {
            get { return this._charID; }
            set { this._charID = value; }
        }

        private int _animType = 0;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "animType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int animType
        {
            get { return this._animType; }
            set { this._animType = value; }
        }

        private ulong _destCharID = 0;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "destCharID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong destCharID
        {
            get { return this._destCharID; }
            set { this._destCharID = value; }
        }

        /// <summary>
        /// Field 6 is tgtPos here but curPos in CrossOverAnimCmd and DirveInAnimCmd. Feeding bytes
        /// through the wrong contract would swap the two positions without any error.
        /// </summary>
        private MsgPos _tgtPos = null;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "tgtPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos tgtPos
        {
            get { return this._tgtPos; }
            set { this._tgtPos = value; }
        }

        private int _fRotate = 0;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "fRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fRotate
        {
            get { return this._fRotate; }
            set { this._fRotate = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Back-down animation from charID toward destCharID. It carries the current position and
    /// rotation but no target position.
    /// </summary>
    [Serializable, ProtoContract(Name = "BackDownAnimCmd")]
    public class BackDownAnimCmd : global::ProtoBuf.IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return this._cmd; }
            set { this._cmd = value; }
        }
        private SceneUserParam _param = SceneUserParam.BACKDOWN_ANIM_CMD;

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(SceneUserParam.BACKDOWN_ANIM_CMD)]
        public SceneUserParam param
        {
            get { return this._param; }
            set { this._param = value; }
        }
        private ulong _charID = 0;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "charID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong charID
        {
            get { return this._charID; }
            set { this._charID = value; }
        }

        private int _animType = 0;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "animType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int animType
        {
            get { return this._animType; }
            set { this._animType = value; }
        }

        /// <summary>
        /// The other character in the back-down, written only when nonzero.
        /// </summary>
        private ulong _destCharID = 0;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "destCharID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong destCharID
        {
            get { return this._destCharID; }
            set { this._destCharID = value; }
        }

        private MsgPos _curPos = null;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos curPos
        {
            get { return this._curPos; }
            set { this._curPos = value; }
        }

        private int _fRotate = 0;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "fRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fRotate
        {
            get { return this._fRotate; }
            set { this._fRotate = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Counterpart message for the character being backed down, identified by BE_BACKDOWN_ANIM_CMD.
    /// It names the other side in attackerid, the only member in this namespace marked IsRequired.
    /// </summary>
    [Serializable, ProtoContract(Name = "BeBackDownAnimCmd")]
    public class BeBackDownAnimCmd : global::ProtoBuf.IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return this._cmd; }
            set { this._cmd = value; }
        }
        private SceneUserParam _param = SceneUserParam.BE_BACKDOWN_ANIM_CMD;

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(SceneUserParam.BE_BACKDOWN_ANIM_CMD)]
        public SceneUserParam param
        {
            get { return this._param; }
            set { this._param = value; }
        }
        private ulong _charID = 0;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "charID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong charID
        {
            get { return this._charID; }
            set { this._charID = value; }
        }

        private int _animType = 0;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "animType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int animType
        {
            get { return this._animType; }
            set { this._animType = value; }
        }

        /// <summary>
        /// No initializer, so a new instance starts at 0, and there is no DefaultValue attribute
        /// for it to match.
        /// </summary>
        private ulong _attackerid;

        /// <summary>
        /// IsRequired = true makes protobuf-net write field 5 on every serialize, even when
        /// attackerid is 0, unlike the optional ulong ids elsewhere.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "attackerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong attackerid
        {
            get { return this._attackerid; }
            set { this._attackerid = value; }
        }

        private MsgPos _curPos = null;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos curPos
        {
            get { return this._curPos; }
            set { this._curPos = value; }
        }

        private int _fRotate = 0;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "fRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fRotate
        {
            get { return this._fRotate; }
            set { this._fRotate = value; }
        }
        /// <summary>
        /// Target position as field 8, after fRotate, and like every MsgPos here it is null until
        /// assigned.
        /// </summary>
        private MsgPos _tgtPos = null;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "tgtPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos tgtPos
        {
            get { return this._tgtPos; }
            set { this._tgtPos = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tip-off animation for one character, with current and target positions (fields 5 and 6) and
    /// a rotation in field 7. Its layout is the same as FaceUpAnimCmd except that tgtPos and
    /// fRotate swap numbers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "TipOffAnimCmd")]
    public class TipOffAnimCmd : global::ProtoBuf.IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return this._cmd; }
            set { this._cmd = value; }
        }
        /// <summary>
        /// TIP_OFF_ANIM_CMD is the param that marks this message.
        /// </summary>
        private SceneUserParam _param = SceneUserParam.TIP_OFF_ANIM_CMD;

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(SceneUserParam.TIP_OFF_ANIM_CMD)]
        public SceneUserParam param
        {
            get { return this._param; }
            set { this._param = value; }
        }

        private ulong _charID = 0;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "charID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong charID
        {
            get { return this._charID; }
            set { this._charID = value; }
        }

        private int _animType = 0;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "animType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int animType
        {
            get { return this._animType; }
            set { this._animType = value; }
        }
        private MsgPos _curPos = null;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos curPos
        {
            get { return this._curPos; }
            set { this._curPos = value; }
        }

        /// <summary>
        /// Target position in field 6, which precedes fRotate here, unlike FaceUpAnimCmd where the
        /// target comes last.
        /// </summary>
        private MsgPos _tgtPos = null;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "tgtPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgPos tgtPos
        {
            get { return this._tgtPos; }
            set { this._tgtPos = value; }
        }

        private int _fRotate = 0;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "fRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fRotate
        {
            get { return this._fRotate; }
            set { this._fRotate = value; }
        }

        /// <summary>
        /// Per-instance unknown-field store, filled and replayed by protobuf-net as in the other
        /// messages.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Delegates to protobuf-net's helper, which creates the store on demand when
            // createIfMissing is true and otherwise returns whatever is already held, possibly
            // null.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
