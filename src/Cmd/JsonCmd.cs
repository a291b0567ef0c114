/*
 * Defines protobuf-net wire messages for scene actions: animation commands that carry a character
 * id, an animation type, positions and a rotation, plus messages for ball possession, the
 * 24-second reset and a team score pair. Every class except StructTeamScore initializes cmd to
 * SCENE_USER_PROTOCMD and param to its own SceneUserParam member, so instances of different
 * classes differ in param even when nothing else is set. Because those values equal the declared
 * DefaultValue, protobuf-net leaves them off the wire, and the reader regains them from the field
 * initializers of whichever class it decodes into. Optional scalars follow the same
 * default-skipping rule, and nested MsgPos positions are written only when non-null. Each class
 * keeps an extension object, so fields it does not declare survive a read followed by a rewrite.
 */
using System;
using ProtoBuf;

namespace Cmd
{
  #region CutInAnimCmd

  /// <summary>
  /// ProtoContract Name fixes the message name used when a schema is generated from this type; the
  /// cut-in message pairs a character and animation type with a current position, a target position
  /// and a rotation.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CutInAnimCmd")]
  public class CutInAnimCmd : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates instances through this parameterless constructor before reading, so the
    /// field initializers below run first and supply the value of any field the payload leaves out.
    /// </summary>
    public CutInAnimCmd() { }

    /// <summary>
    /// This initializer must stay equal to the DefaultValue on the property: protobuf-net skips
    /// writing a value that matches the attribute, and the reader then keeps this initializer, so
    /// if the two differed the received value could differ from the sent one.
    /// </summary>
    private Command _cmd = Command.SCENE_USER_PROTOCMD;
    /// <summary>
    /// Field number 1 is the key on the wire; renumbering it breaks exchange with any peer built
    /// against the current numbers. TwosComplement writes the enum's underlying integer as a plain
    /// varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
    public Command cmd
    {
      get { return _cmd; }
      // The setter accepts any value, including an integer outside the enum's defined members, and
      // protobuf-net writes that integer unchanged.
      set { _cmd = value; }
    }
    /// <summary>
    /// Left at this class's own member, field 2 is omitted from the payload, so sender and reader
    /// agree on the value through the shared default rather than through the bytes.
    /// </summary>
    private SceneUserParam _param = SceneUserParam.CUT_IN_ANIM_CMD;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(SceneUserParam.CUT_IN_ANIM_CMD)]
    public SceneUserParam param
    {
      get { return _param; }
      set { _param = value; }
    }
    /// <summary>
    /// Zero is the default, so a charID of 0 is never written and reads back as 0; an id of 0
    /// cannot be told apart from an absent one.
    /// </summary>
    private ulong _charID = default(ulong);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"charID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong charID
    {
      get { return _charID; }
      set { _charID = value; }
    }
    /// <summary>
    /// animType is a raw int with no range check here; with TwosComplement a negative value costs
    /// ten bytes because no zigzag step is applied, while 0 is not written at all.
    /// </summary>
    private int _animType = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"animType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int animType
    {
      get { return _animType; }
      set { _animType = value; }
    }
    /// <summary>
    /// A null reference means field 5 is not written; a non-null MsgPos is written as a nested
    /// length-delimited message, and a reader gets null back when the sender left it unset.
    /// </summary>
    private MsgPos _curPos = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MsgPos))]
    public MsgPos curPos
    {
      get { return _curPos; }
      set { _curPos = value; }
    }

    /// <summary>
    /// Same handling as curPos under field 6; the two positions are independent, so either may be
    /// null while the other is set.
    /// </summary>
    private MsgPos _tgtPos = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"tgtPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MsgPos))]
    public MsgPos tgtPos
    {
      get { return _tgtPos; }
      set { _tgtPos = value; }
    }
    /// <summary>
    /// The int is stored and sent as given, with no unit or range applied by this class; for
    /// example 90 travels as a one-byte varint and 300 as a two-byte one.
    /// </summary>
    private int _fRotate = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"fRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fRotate
    {
      get { return _fRotate; }
      set { _fRotate = value; }
    }
    /// <summary>
    /// Holds fields read from the payload that this class does not declare; it stays null until
    /// protobuf-net asks for it with createIfMissing true.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference;
    /// Extensible.GetExtensionObject creates the store through the ref argument when
    /// createIfMissing is true and otherwise returns the current value, which may be null.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion

  #region DiveCatchAnimCmd

  /// <summary>
  /// Adds a success flag, a ball position and a guide text to the fields of the cut-in message,
  /// which moves curPos, tgtPos and fRotate to field numbers 7, 8 and 9 in this class.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DiveCatchAnimCmd")]
  public class DiveCatchAnimCmd : global::ProtoBuf.IExtensible
  {
    public DiveCatchAnimCmd() {}
    
    private Command _cmd = Command.SCENE_USER_PROTOCMD;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
    public Command cmd
    {
      get { return _cmd; }
      set { _cmd = value; }
    }
    /// <summary>
    /// Initializer and DefaultValue must match for the same reason as in the cut-in message; here
    /// the shared value is DIVE_CATCH_ANIM_CMD.
    /// </summary>
    private SceneUserParam _param = SceneUserParam.DIVE_CATCH_ANIM_CMD;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(SceneUserParam.DIVE_CATCH_ANIM_CMD)]
    public SceneUserParam param
    {
      get { return _param; }
      set { _param = value; }
    }
    private ulong _charID = default(ulong);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"charID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong charID
    {
      get { return _charID; }
      set { _charID = value; }
    }
    private int _animType = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"animType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int animType
    {
      get { return _animType; }
      set { _animType = value; }
    }
    /// <summary>
    /// false is the default and is therefore not written; only a true value adds field 5 to the
    /// payload, as one key byte plus one value byte.
    /// </summary>
    private bool _sucess = default(bool);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"sucess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool sucess
    {
      get { return _sucess; }
      set { _sucess = value; }
    }
    /// <summary>
    /// ballPos is independent of curPos and tgtPos; each of the three MsgPos fields is written only
    /// when non-null.
    /// </summary>
    private MsgPos _ballPos = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"ballPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MsgPos))]
    public MsgPos ballPos
    {
      get { return _ballPos; }
      set { _ballPos = value; }
    }

    private MsgPos _curPos = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MsgPos))]
    public MsgPos curPos
    {
      get { return _curPos; }
      set { _curPos = value; }
    }

    private MsgPos _tgtPos = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"tgtPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MsgPos))]
    public MsgPos tgtPos
    {
      get { return _tgtPos; }
      set { _tgtPos = value; }
    }
    /// <summary>
    /// Signed int here, as in the cut-in message, so the same rotation value encodes to the same
    /// varint bytes in both.
    /// </summary>
    private int _fRotate = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"fRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fRotate
    {
      get { return _fRotate; }
      set { _fRotate = value; }
    }
    /// <summary>
    /// The default POINTS_NONE matches the attribute, so a message carrying no guide text omits
    /// field 10 entirely.
    /// </summary>
    private ActionPointsText _guidetext = ActionPointsText.POINTS_NONE;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"guidetext", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ActionPointsText.POINTS_NONE)]
    public ActionPointsText guidetext
    {
      get { return _guidetext; }
      set { _guidetext = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion

  #region RequestBallAnimCmd

  /// <summary>
  /// Carries one position and a rotation, with no target or outcome fields, so curPos and fRotate
  /// sit at numbers 5 and 6 instead of the numbers the same names use in the dive-catch message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RequestBallAnimCmd")]
  public class RequestBallAnimCmd : global::ProtoBuf.IExtensible
  {
    public RequestBallAnimCmd() {}
    
    private Command _cmd = Command.SCENE_USER_PROTOCMD;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
    public Command cmd
    {
      get { return _cmd; }
      set { _cmd = value; }
    }
    /// <summary>
    /// Set to REQUEST_BALL_ANIM_CMD; like every param here it is omitted when unchanged, so the
    /// class chosen for decoding decides this value.
    /// </summary>
    private SceneUserParam _param = SceneUserParam.REQUEST_BALL_ANIM_CMD;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(SceneUserParam.REQUEST_BALL_ANIM_CMD)]
    public SceneUserParam param
    {
      get { return _param; }
      set { _param = value; }
    }
    private ulong _charID = default(ulong);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"charID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong charID
    {
      get { return _charID; }
      set { _charID = value; }
    }
    private int _animType = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"animType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int animType
    {
      get { return _animType; }
      set { _animType = value; }
    }
    private MsgPos _curPos = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MsgPos))]
    public MsgPos curPos
    {
      get { return _curPos; }
      set { _curPos = value; }
    }
    /// <summary>
    /// Stored and sent as given; 0 is the default and is not written.
    /// </summary>
    private int _fRotate = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"fRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fRotate
    {
      get { return _fRotate; }
      set { _fRotate = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion

  #region DisturbAnimCmd

  /// <summary>
  /// Same field names, types and numbers as RequestBallAnimCmd, differing only in the param
  /// default; with both params left at default, equal contents give identical bytes, and only the
  /// class used to decode decides whether param reads back as DISTURB_ANIM_CMD or
  /// REQUEST_BALL_ANIM_CMD.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DisturbAnimCmd")]
  public class DisturbAnimCmd : global::ProtoBuf.IExtensible
  {
      public DisturbAnimCmd()
      {

      }
    private Command _cmd = Command.SCENE_USER_PROTOCMD;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
    public Command cmd
    {
      get { return _cmd; }
      set { _cmd = value; }
    }
    /// <summary>
    /// The only member that separates this class's defaults from the request-ball message.
    /// </summary>
    private SceneUserParam _param = SceneUserParam.DISTURB_ANIM_CMD;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(SceneUserParam.DISTURB_ANIM_CMD)]
    public SceneUserParam param
    {
      get { return _param; }
      set { _param = value; }
    }
    private ulong _charID = default(ulong);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"charID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong charID
    {
      get { return _charID; }
      set { _charID = value; }
    }
    private int _animType = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"animType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int animType
    {
      get { return _animType; }
      set { _animType = value; }
    }
    private MsgPos _curPos = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MsgPos))]
    public MsgPos curPos
    {
      get { return _curPos; }
      set { _curPos = value; }
    }
    private int _fRotate = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"fRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fRotate
    {
      get { return _fRotate; }
      set { _fRotate = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion

  #region TipOutAnimCmd

  /// <summary>
  /// Names two characters, charID and destCharID, together with a success flag and two positions;
  /// unlike the other animation messages it has no fRotate.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TipOutAnimCmd")]
  public class TipOutAnimCmd : global::ProtoBuf.IExtensible
  {
      public TipOutAnimCmd()
      {

      }

    private Command _cmd = Command.SCENE_USER_PROTOCMD;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
    public Command cmd
    {
      get { return _cmd; }
      set { _cmd = value; }
    }
    private SceneUserParam _param = SceneUserParam.TIPOUT_ANIM_CMD;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(SceneUserParam.TIPOUT_ANIM_CMD)]
    public SceneUserParam param
    {
      get { return _param; }
      set { _param = value; }
    }
    private ulong _charID = default(ulong);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"charID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong charID
    {
      get { return _charID; }
      set { _charID = value; }
    }
    /// <summary>
    /// Field 4 uses the same ulong varint encoding as charID; 0 is the default, so a destCharID of
    /// 0 is not written and cannot be told apart from an absent one.
    /// </summary>
    private ulong _destCharID = default(ulong);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"destCharID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong destCharID
    {
      get { return _destCharID; }
      set { _destCharID = value; }
    }
    private int _animType = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"animType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int animType
    {
      get { return _animType; }
      set { _animType = value; }
    }
    private MsgPos _curPos = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MsgPos))]
    public MsgPos curPos
    {
      get { return _curPos; }
      set { _curPos = value; }
    }

    /// <summary>
    /// Field 7, written only when non-null, like curPos at field 6.
    /// </summary>
    private MsgPos _tgtPos = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"tgtPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MsgPos))]
    public MsgPos tgtPos
    {
      get { return _tgtPos; }
      set { _tgtPos = value; }
    }
    /// <summary>
    /// Field 8; only true is written, so a failed outcome and an unset flag look the same on the
    /// wire.
    /// </summary>
    private bool _success = default(bool);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool success
    {
      get { return _success; }
      set { _success = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion

  #region PivotAnimCmd

  /// <summary>
  /// Adds a RotateEnum rotateType and a second int, changedRotate, to the position and rotation
  /// fields of the other animation messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PivotAnimCmd")]
  public class PivotAnimCmd : global::ProtoBuf.IExtensible
  {
    public PivotAnimCmd() {}
    
    private Command _cmd = Command.SCENE_USER_PROTOCMD;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
    public Command cmd
    {
      get { return _cmd; }
      set { _cmd = value; }
    }
    /// <summary>
    /// The member name PIOVT_ANIM_CMD is used as it stands in SceneUserParam; renaming it would
    /// require the same change in both places here.
    /// </summary>
    private SceneUserParam _param = SceneUserParam.PIOVT_ANIM_CMD;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(SceneUserParam.PIOVT_ANIM_CMD)]
    public SceneUserParam param
    {
      get { return _param; }
      set { _param = value; }
    }
    private ulong _charID = default(ulong);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"charID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong charID
    {
      get { return _charID; }
      set { _charID = value; }
    }
    private int _animType = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"animType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int animType
    {
      get { return _animType; }
      set { _animType = value; }
    }
    /// <summary>
    /// ROTATE_0 is both the initializer and the DefaultValue, so a message left at ROTATE_0 omits
    /// field 5.
    /// </summary>
    private RotateEnum _rotateType = RotateEnum.ROTATE_0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"rotateType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(RotateEnum.ROTATE_0)]
    public RotateEnum rotateType
    {
      get { return _rotateType; }
      set { _rotateType = value; }
    }
    private MsgPos _curPos = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MsgPos))]
    public MsgPos curPos
    {
      get { return _curPos; }
      set { _curPos = value; }
    }

    private MsgPos _tgtPos = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"tgtPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MsgPos))]
    public MsgPos tgtPos
    {
      get { return _tgtPos; }
      set { _tgtPos = value; }
    }
    /// <summary>
    /// fRotate and changedRotate are separate fields; nothing in this class derives one from the
    /// other or from rotateType, so a sender must set each one it needs.
    /// </summary>
    private int _fRotate = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"fRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fRotate
    {
      get { return _fRotate; }
      set { _fRotate = value; }
    }
    /// <summary>
    /// Field 9, stored and sent as given; 0 is not written.
    /// </summary>
    private int _changedRotate = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"changedRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int changedRotate
    {
      get { return _changedRotate; }
      set { _changedRotate = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion

  #region BlockCatchAnimCmd

  /// <summary>
  /// Shares the cut-in message's layout up to tgtPos and adds a success flag at field 8, with
  /// fRotate typed differently from the other classes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BlockCatchAnimCmd")]
  public class BlockCatchAnimCmd : global::ProtoBuf.IExtensible
  {
      public BlockCatchAnimCmd()
      {

      }
    private Command _cmd = Command.SCENE_USER_PROTOCMD;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
    public Command cmd
    {
      get { return _cmd; }
      set { _cmd = value; }
    }
    private SceneUserParam _param = SceneUserParam.BLOCK_CATCH_ANIM_CMD;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(SceneUserParam.BLOCK_CATCH_ANIM_CMD)]
    public SceneUserParam param
    {
      get { return _param; }
      set { _param = value; }
    }
    private ulong _charID = default(ulong);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"charID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong charID
    {
      get { return _charID; }
      set { _charID = value; }
    }
    private int _animType = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"animType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int animType
    {
      get { return _animType; }
      set { _animType = value; }
    }
    private MsgPos _curPos = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MsgPos))]
    public MsgPos curPos
    {
      get { return _curPos; }
      set { _curPos = value; }
    }

    private MsgPos _tgtPos = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"tgtPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MsgPos))]
    public MsgPos tgtPos
    {
      get { return _tgtPos; }
      set { _tgtPos = value; }
    }
    /// <summary>
    /// Declared uint here while the other classes use int; varint encoding gives the same bytes for
    /// non-negative values, so 90 encodes the same in both, but assigning from an int needs an
    /// explicit cast and cannot hold a negative value.
    /// </summary>
    private uint _fRotate = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"fRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fRotate
    {
      get { return _fRotate; }
      set { _fRotate = value; }
    }
    /// <summary>
    /// Field 8; only true is written, as with the other success flags.
    /// </summary>
    private bool _success = default(bool);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool success
    {
      get { return _success; }
      set { _success = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion

  #region ChangeBallPossessionCmd

  /// <summary>
  /// Carries no character or position, only which team attacks and whether it can score, next to
  /// the usual cmd and param.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChangeBallPossessionCmd")]
  public class ChangeBallPossessionCmd : global::ProtoBuf.IExtensible
  {
    public ChangeBallPossessionCmd() {}
    
    private Command _cmd = Command.SCENE_USER_PROTOCMD;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
    public Command cmd
    {
      get { return _cmd; }
      set { _cmd = value; }
    }
    private SceneUserParam _param = SceneUserParam.CHANGE_BALL_POSSESSION_CMD;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(SceneUserParam.CHANGE_BALL_POSSESSION_CMD)]
    public SceneUserParam param
    {
      get { return _param; }
      set { _param = value; }
    }
    /// <summary>
    /// 0 is the default and is not written, so team 0 and an absent team read back alike.
    /// </summary>
    private int _attackteam = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"attackteam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int attackteam
    {
      get { return _attackteam; }
      set { _attackteam = value; }
    }
    /// <summary>
    /// false is the default; only true adds field 4 to the payload.
    /// </summary>
    private bool _canscore = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"canscore", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool canscore
    {
      get { return _canscore; }
      set { _canscore = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion

  #region ResetSecond24Cmd

  /// <summary>
  /// Carries a Second24Type selector, the attacking team and a remaining-time value; this class
  /// applies no relation between them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResetSecond24Cmd")]
  public class ResetSecond24Cmd : global::ProtoBuf.IExtensible
  {
    public ResetSecond24Cmd() {}
    
    private Command _cmd = Command.SCENE_USER_PROTOCMD;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Command.SCENE_USER_PROTOCMD)]
    public Command cmd
    {
      get { return _cmd; }
      set { _cmd = value; }
    }
    private SceneUserParam _param = SceneUserParam.RESET_Second24_CMD;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(SceneUserParam.RESET_Second24_CMD)]
    public SceneUserParam param
    {
      get { return _param; }
      set { _param = value; }
    }
    /// <summary>
    /// SECOND24_NONE is both the initializer and the DefaultValue, so a message left at it omits
    /// field 3.
    /// </summary>
    private Second24Type _s24Type = Second24Type.SECOND24_NONE;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"s24Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Second24Type.SECOND24_NONE)]
    public Second24Type s24Type
    {
      get { return _s24Type; }
      set { _s24Type = value; }
    }
    private int _attackteam = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"attackteam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int attackteam
    {
      get { return _attackteam; }
      set { _attackteam = value; }
    }
    /// <summary>
    /// Plain int stored as given, with no clamping or unit conversion in this class; 0 is not
    /// written.
    /// </summary>
    private int _left24time = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"left24time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int left24time
    {
      get { return _left24time; }
      set { _left24time = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion

  #region StructTeamScore

  /// <summary>
  /// Unlike the other classes it has no cmd or param fields, and both of its members are required
  /// rather than optional.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StructTeamScore")]
  public class StructTeamScore : global::ProtoBuf.IExtensible
  {
    public StructTeamScore() {}
    
    /// <summary>
    /// No initializer or DefaultValue: with IsRequired true, protobuf-net writes team even when it
    /// is 0, so a serialized instance always carries both fields.
    /// </summary>
    private int _team;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"team", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int team
    {
      get { return _team; }
      set { _team = value; }
    }
    /// <summary>
    /// score is also always written; for example team 1 with score 0 still yields four bytes: key 8
    /// and value 1, then key 16 and value 0.
    /// </summary>
    private int _score;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    /// <summary>
    /// Keeps undeclared fields, as in the command messages, so they survive a read followed by a
    /// rewrite.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
}
