  /*
   * Defines protobuf-net message contracts for scene-level user commands: delay and heartbeat
   * pushes, game-data and position syncs, adding a map user, initial user data, rotation, and move
   * start/stop/collision/position updates. Each top-level command carries a Command in field 1 and
   * a class-specific SceneUserParam in field 2, both preset by field initializers, followed by its
   * payload fields from tag 3 up. Scalars sit in nullable backing fields whose getters fall back
   * to zero or false, so an unset field and an explicit zero read the same. Every class keeps an
   * IExtension slot so protobuf-net can hold fields it does not recognise.
   */
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using ProtoBuf;

namespace Cmd
{
/// <summary>
/// Carries a character id, scene id, state, delay and detail text under the PUSH_CLIENT_DELAY_CMD
/// param, and every payload field is optional.
/// </summary>
[Serializable, ProtoContract(Name=@"PushClientDelayCmd")]
public class PushClientDelayCmd : IExtensible
{

	/// <summary>
	/// The initializer matches the DefaultValue on the param property. protobuf-net skips writing a
	/// member equal to its DefaultValue, so this value is normally left off the wire and the
	/// receiver gets it from the same initializer. Changing one without the other makes the two
	/// ends disagree.
	/// </summary>
	private SceneUserParam _param = SceneUserParam.PUSH_CLIENT_DELAY_CMD;
	/// <summary>
	/// Null means the value was never set or was absent from the stream. The charid getter turns
	/// that into 0, so a real id of 0 cannot be told apart from a missing one.
	/// </summary>
	private Nullable<ulong> _charid;
	private Nullable<uint> _sceneid;
	private Nullable<uint> _state;
	private Nullable<ulong> _delay;
  /// <summary>
  /// Starts empty rather than null, matching DefaultValue(""), so an untouched instance writes no
  /// detail field. The setter accepts null, and the getter then returns null.
  /// </summary>
  private string _detail = string.Empty;
	private Command _cmd = Command.SCENE_USER_PROTOCMD;
	
	/// <summary>
	/// TwosComplement writes the enum as a plain varint. Every class here shares this same Command
	/// value, so param is what separates the message kinds.
	/// </summary>
	[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement), DefaultValue(Command.SCENE_USER_PROTOCMD)]
	public Command cmd
	{
		get { return _cmd; }
		set { _cmd = value; }
	}
	/// <summary>
	/// The default is tied to the class, so a freshly constructed instance already identifies as
	/// PUSH_CLIENT_DELAY_CMD without any assignment.
	/// </summary>
	[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement), DefaultValue(SceneUserParam.PUSH_CLIENT_DELAY_CMD)]
	public SceneUserParam param
	{
		get { return _param; }
		set { _param = value; }
	}
  [ProtoMember(3, IsRequired = false, Name = "charid", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((ulong)0)]
  public ulong charid
  {
    // Reading never yields null: an unset field reports 0, while any assignment, even of 0, marks
    // the field as set.
    get { return _charid ?? (ulong)0; }
    set { _charid = value; }
  }
  [ProtoMember(4, IsRequired = false, Name = "sceneid", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0)]
  public uint sceneid
  {
    get { return _sceneid ?? (uint)0; }
    set { _sceneid = value; }
  }
  [ProtoMember(5, IsRequired = false, Name = "state", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0)]
  public uint state
  {
    get { return _state ?? (uint)0; }
    set { _state = value; }
  }
  [ProtoMember(6, IsRequired = false, Name = "delay", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((ulong)0)]
  public ulong delay
  {
    get { return _delay ?? (ulong)0; }
    set { _delay = value; }
  }
  [ProtoMember(7, IsRequired = false, Name = "detail", DataFormat = ProtoBuf.DataFormat.Default), DefaultValue("")]
  public string detail
  {
    get { return _detail; }
    set { _detail = value; }
  }
  /// <summary>
  /// Storage for unknown fields that protobuf-net keeps during deserialization so they can be
  /// written back out. It stays null until first requested.
  /// </summary>
  private IExtension extensionObject;

  /// <summary>
  /// Explicit IExtensible member used by protobuf-net. Extensible.GetExtensionObject creates the
  /// store only when createIfMissing is true; otherwise it can return null.
  /// </summary>
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Heartbeat from server to client, carrying the target character id and a send time as an unsigned
/// 64-bit value.
/// </summary>
[Serializable, ProtoContract(Name=@"ServerHeartbeatToClientCmd")]
public class ServerHeartbeatToClientCmd : IExtensible
{

	private SceneUserParam _param = SceneUserParam.SERVER_HEARTBEAT_TO_CLIENT_CMD;
	private Nullable<ulong> _charid;
  private Nullable<ulong> _sendtime;
	private Command _cmd = Command.SCENE_USER_PROTOCMD;
	
	[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement), DefaultValue(Command.SCENE_USER_PROTOCMD)]
	public Command cmd
	{
		get { return _cmd; }
		set { _cmd = value; }
	}
	[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement), DefaultValue(SceneUserParam.SERVER_HEARTBEAT_TO_CLIENT_CMD)]
	public SceneUserParam param
	{
		get { return _param; }
		set { _param = value; }
	}
  [ProtoMember(3, IsRequired = false, Name = "charid", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((ulong)0)]
  public ulong charid
  {
    get { return _charid ?? (ulong)0; }
    set { _charid = value; }
  }
  [ProtoMember(4, IsRequired = false, Name = "sendtime", DataFormat = ProtoBuf.DataFormat.TwosComplement), DefaultValue((ulong)0)]
  public ulong sendtime
  {
    get { return _sendtime ?? (ulong)0; }
    set { _sendtime = value; }
  }
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Batch update holding a repeated list of User entries (charid, position, ball flag), plus the
/// room and game type they apply to.
/// </summary>
[Serializable, ProtoContract(Name=@"UpdateGameDataCmd")]
public class UpdateGameDataCmd : IExtensible
{

	private SceneUserParam _param = SceneUserParam.UPDATE_GAME_DATA_CMD;
	/// <summary>
	/// Readonly and exposed without a setter, so protobuf-net fills this same instance by adding
	/// decoded entries. Callers append with user.Add rather than replacing the list. An empty list
	/// writes nothing.
	/// </summary>
	private readonly List<User> _user = new List<User>();
	/// <summary>
	/// The defaults here are ROOM_PVP and GT_SINGLE. As with param, a value equal to its default is
	/// left off the wire, so both ends rely on these initializers.
	/// </summary>
	private RoomType _room_type = RoomType.ROOM_PVP;
	private GameType _game_type = GameType.GT_SINGLE;
	private Command _cmd = Command.SCENE_USER_PROTOCMD;
	
	[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement), DefaultValue(Command.SCENE_USER_PROTOCMD)]
	public Command cmd
	{
		get { return _cmd; }
		set { _cmd = value; }
	}
	[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement), DefaultValue(SceneUserParam.UPDATE_GAME_DATA_CMD)]
	public SceneUserParam param
	{
		get { return _param; }
		set { _param = value; }
	}
	/// <summary>
	/// Field 3 is declared before the nested User type, while room_type and game_type, numbered 4
	/// and 5, come after it. Wire order follows the tag numbers, not declaration order.
	/// </summary>
	[ProtoMember(3, Name=@"user", DataFormat = DataFormat.Default)]
	public List<User> user
	{
		get { return _user; }
	}
	
	/// <summary>
	/// One player entry inside UpdateGameDataCmd. It has no cmd or param of its own because it only
	/// appears nested.
	/// </summary>
	[Serializable, ProtoContract(Name=@"User")]
	public class User : IExtensible
	{
		private Nullable<ulong> _charid;
		/// <summary>
		/// A message-typed field where null means no position was sent. The pos getter hands back
		/// that null unchanged, so readers must check it before use.
		/// </summary>
		private MsgPos _pos = null;
		private Nullable<bool> _haveball;
		
		[ProtoMember(1, IsRequired = false, Name=@"charid", DataFormat = DataFormat.TwosComplement), DefaultValue((ulong)0)]
		public ulong charid
		{
			get { return _charid ?? (ulong)0; }
			set { _charid = value; }
		}
		[ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = DataFormat.Default), DefaultValue(null)]
		public MsgPos pos
		{
			get { return _pos ?? (MsgPos)null; }
			set { _pos = value; }
		}
		/// <summary>
		/// A bool with DataFormat.Default encodes as a varint 0 or 1. False is the DefaultValue and
		/// so is not written.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"haveball", DataFormat = DataFormat.Default), DefaultValue(false)]
		public bool haveball
		{
			get { return _haveball ?? default(bool); }
			set { _haveball = value; }
		}
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[ProtoMember(4, IsRequired = false, Name=@"room_type", DataFormat = DataFormat.TwosComplement), DefaultValue(RoomType.ROOM_PVP)]
	public RoomType room_type
	{
		get { return _room_type; }
		set { _room_type = value; }
	}
	[ProtoMember(5, IsRequired = false, Name=@"game_type", DataFormat = DataFormat.TwosComplement), DefaultValue(GameType.GT_SINGLE)]
	public GameType game_type
	{
		get { return _game_type; }
		set { _game_type = value; }
	}
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Announces one user to a map with a single MapUserData payload and the room type, which defaults
/// to ROOM_PVP.
/// </summary>
[Serializable, ProtoContract(Name=@"AddMapUserCmd")]
public class AddMapUserCmd : IExtensible
{

	private SceneUserParam _param = SceneUserParam.ADD_MAP_USER_CMD;
	private MapUserData _user = null;
	private RoomType _room_type = RoomType.ROOM_PVP;
	private Command _cmd = Command.SCENE_USER_PROTOCMD;
	
	[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement), DefaultValue(Command.SCENE_USER_PROTOCMD)]
	public Command cmd
	{
		get { return _cmd; }
		set { _cmd = value; }
	}
	[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement), DefaultValue(SceneUserParam.ADD_MAP_USER_CMD)]
	public SceneUserParam param
	{
		get { return _param; }
		set { _param = value; }
	}
	[ProtoMember(3, IsRequired = false, Name=@"user", DataFormat = DataFormat.Default), DefaultValue(null)]
	public MapUserData user
	{
		// Returns null when no user was supplied. Coalescing null to null changes nothing, so the
		// caller sees the raw field.
		get { return _user ?? (MapUserData)null; }
		set { _user = value; }
	}
	[ProtoMember(4, IsRequired = false, Name=@"room_type", DataFormat = DataFormat.TwosComplement), DefaultValue(RoomType.ROOM_PVP)]
	public RoomType room_type
	{
		get { return _room_type; }
		set { _room_type = value; }
	}
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// A plain data record with no cmd/param header. It describes a character's id, name, match id,
/// sex, profession and equipment list.
/// </summary>
[Serializable, ProtoContract(Name=@"InitUserData")]
public class InitUserData : IExtensible
{

	private Nullable<ulong> _charid;
	private string _name = "";
	private Nullable<int> _matchid;
	private Nullable<int> _sex;
	private Nullable<int> _profession;
	/// <summary>
	/// Repeated ints are filled in place during deserialization, like the other read-only lists. An
	/// empty list writes no field 6.
	/// </summary>
	private readonly List<int> _equiplist = new List<int>();
	
	/// <summary>
	/// IsRequired = true means protobuf-net always writes charid, even when it is 0, and there is
	/// no DefaultValue to suppress it.
	/// </summary>
	[ProtoMember(1, IsRequired = true, Name=@"charid", DataFormat = DataFormat.TwosComplement)]
	public ulong charid
	{
		get { return _charid ?? (ulong)0; }
		set { _charid = value; }
	}
	[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default), DefaultValue("")]
	public string name
	{
		get { return _name; }
		set { _name = value; }
	}
	[ProtoMember(3, IsRequired = false, Name=@"matchid", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
	public int matchid
	{
		get { return _matchid ?? default(int); }
		set { _matchid = value; }
	}
	[ProtoMember(4, IsRequired = false, Name=@"sex", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
	public int sex
	{
		get { return _sex ?? default(int); }
		set { _sex = value; }
	}
	[ProtoMember(5, IsRequired = false, Name=@"profession", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
	public int profession
	{
		get { return _profession ?? default(int); }
		set { _profession = value; }
	}
	/// <summary>
	/// Not packed: with TwosComplement and no IsPacked, each id gets its own tag, and a negative id
	/// takes ten bytes as a varint.
	/// </summary>
	[ProtoMember(6, Name=@"equiplist", DataFormat = DataFormat.TwosComplement)]
	public List<int> equiplist
	{
		get { return _equiplist; }
	}
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Syncs every entry's position, rotation and ball flag at once, for the room and game type given
/// in fields 4 and 5.
/// </summary>
[Serializable, ProtoContract(Name=@"SyncAllEntryPosCmd")]
public class SyncAllEntryPosCmd : IExtensible
{

	private SceneUserParam _param = SceneUserParam.SYNC_ALL_ENTRY_POS_CMD;
	private readonly List<EntryPos> _entry = new List<EntryPos>();
	/// <summary>
	/// Unlike UpdateGameDataCmd, this message defaults to ROOM_TRAIN and GT_TRAIN_SKILL. Sending
	/// any other room or game type requires setting these properties, and the defaults themselves
	/// are never written.
	/// </summary>
	private RoomType _room_type = RoomType.ROOM_TRAIN;
	private GameType _game_type = GameType.GT_TRAIN_SKILL;
	private Command _cmd = Command.SCENE_USER_PROTOCMD;
	
	[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement), DefaultValue(Command.SCENE_USER_PROTOCMD)]
	public Command cmd
	{
		get { return _cmd; }
		set { _cmd = value; }
	}
	[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement), DefaultValue(SceneUserParam.SYNC_ALL_ENTRY_POS_CMD)]
	public SceneUserParam param
	{
		get { return _param; }
		set { _param = value; }
	}
	[ProtoMember(3, Name=@"entry", DataFormat = DataFormat.Default)]
	public List<EntryPos> entry
	{
		get { return _entry; }
	}
	
	/// <summary>
	/// Per-entry state. Compared with UpdateGameDataCmd.User it adds rotate in field 3 and moves
	/// haveball to field 4, so the two nested types are not wire-compatible.
	/// </summary>
	[Serializable, ProtoContract(Name=@"EntryPos")]
	public class EntryPos : IExtensible
	{
		private Nullable<ulong> _charid;
		private MsgPos _pos = null;
		private Nullable<int> _rotate;
		private Nullable<bool> _haveball;
		
		[ProtoMember(1, IsRequired = false, Name=@"charid", DataFormat = DataFormat.TwosComplement), DefaultValue((ulong)0)]
		public ulong charid
		{
			get { return _charid ?? (ulong)0; }
			set { _charid = value; }
		}
		[ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = DataFormat.Default), DefaultValue(null)]
		public MsgPos pos
		{
			get { return _pos ?? (MsgPos)null; }
			set { _pos = value; }
		}
		/// <summary>
		/// A signed varint without zigzag encoding: a rotate of -90 costs ten bytes while 90 costs
		/// one. 0 is the default and is omitted.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"rotate", DataFormat = DataFormat.TwosComplement), DefaultValue((int)0)]
		public int rotate
		{
			get { return _rotate ?? (int)0; }
			set { _rotate = value; }
		}
		[ProtoMember(4, IsRequired = false, Name=@"haveball", DataFormat = DataFormat.Default), DefaultValue(false)]
		public bool haveball
		{
			get { return _haveball ?? default(bool); }
			set { _haveball = value; }
		}
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[ProtoMember(4, IsRequired = false, Name=@"room_type", DataFormat = DataFormat.TwosComplement), DefaultValue(RoomType.ROOM_TRAIN)]
	public RoomType room_type
	{
		get { return _room_type; }
		set { _room_type = value; }
	}
	[ProtoMember(5, IsRequired = false, Name=@"game_type", DataFormat = DataFormat.TwosComplement), DefaultValue(GameType.GT_TRAIN_SKILL)]
	public GameType game_type
	{
		get { return _game_type; }
		set { _game_type = value; }
	}
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Reports only a character's new rotation, with no position.
/// </summary>
[Serializable, ProtoContract(Name=@"RotateInfoUserCmd")]
public class RotateInfoUserCmd : IExtensible
{

	private SceneUserParam _param = SceneUserParam.ROTATE_INFO_USER_CMD;
	private Nullable<ulong> _charid;
	private Nullable<int> _rotate;
	private Command _cmd = Command.SCENE_USER_PROTOCMD;
	
	[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement), DefaultValue(Command.SCENE_USER_PROTOCMD)]
	public Command cmd
	{
		get { return _cmd; }
		set { _cmd = value; }
	}
	[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement), DefaultValue(SceneUserParam.ROTATE_INFO_USER_CMD)]
	public SceneUserParam param
	{
		get { return _param; }
		set { _param = value; }
	}
	[ProtoMember(3, IsRequired = false, Name=@"charid", DataFormat = DataFormat.TwosComplement), DefaultValue((ulong)0)]
	public ulong charid
	{
		get { return _charid ?? (ulong)0; }
		set { _charid = value; }
	}
	[ProtoMember(4, IsRequired = false, Name=@"rotate", DataFormat = DataFormat.TwosComplement), DefaultValue((int)0)]
	public int rotate
	{
		get { return _rotate ?? (int)0; }
		set { _rotate = value; }
	}
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Starts movement for one character with a target position tpos, a rotation and a statetype.
/// StopMoveUserCmd and CollisionStandUserCmd have the same fields 3 to 6 and differ only in their
/// param value.
/// </summary>
[Serializable, ProtoContract(Name=@"StartMoveUserCmd")]
public class StartMoveUserCmd : IExtensible
{

	private SceneUserParam _param = SceneUserParam.START_MOVE_USER_CMD;
	private Nullable<ulong> _charid;
	private MsgPos _tpos = null;
	private Nullable<int> _rotate;
	private Nullable<int> _statetype;
	private Command _cmd = Command.SCENE_USER_PROTOCMD;
	
	[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement), DefaultValue(Command.SCENE_USER_PROTOCMD)]
	public Command cmd
	{
		get { return _cmd; }
		set { _cmd = value; }
	}
	[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement), DefaultValue(SceneUserParam.START_MOVE_USER_CMD)]
	public SceneUserParam param
	{
		get { return _param; }
		set { _param = value; }
	}
	/// <summary>
	/// Required, so it is written on every send even when 0. The optional fields below drop out
	/// when they hold 0 or null.
	/// </summary>
	[ProtoMember(3, IsRequired = true, Name=@"charid", DataFormat = DataFormat.TwosComplement)]
	public ulong charid
	{
		get { return _charid ?? (ulong)0; }
		set { _charid = value; }
	}
	[ProtoMember(4, IsRequired = false, Name=@"tpos", DataFormat = DataFormat.Default), DefaultValue(null)]
	public MsgPos tpos
	{
		get { return _tpos ?? (MsgPos)null; }
		set { _tpos = value; }
	}
	[ProtoMember(5, IsRequired = false, Name=@"rotate", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
	public int rotate
	{
		get { return _rotate ?? default(int); }
		set { _rotate = value; }
	}
	[ProtoMember(6, IsRequired = false, Name=@"statetype", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
	public int statetype
	{
		get { return _statetype ?? default(int); }
		set { _statetype = value; }
	}
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Same layout as StartMoveUserCmd under the STOP_MOVE_USER_CMD param, so code handling both can
/// map fields 3 to 6 across field for field.
/// </summary>
[Serializable, ProtoContract(Name=@"StopMoveUserCmd")]
public class StopMoveUserCmd : IExtensible
{

	private SceneUserParam _param = SceneUserParam.STOP_MOVE_USER_CMD;
	private Nullable<ulong> _charid;
	private MsgPos _tpos = null;
	private Nullable<int> _rotate;
	private Nullable<int> _statetype;
	private Command _cmd = Command.SCENE_USER_PROTOCMD;
	
	[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement), DefaultValue(Command.SCENE_USER_PROTOCMD)]
	public Command cmd
	{
		get { return _cmd; }
		set { _cmd = value; }
	}
	[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement), DefaultValue(SceneUserParam.STOP_MOVE_USER_CMD)]
	public SceneUserParam param
	{
		get { return _param; }
		set { _param = value; }
	}
	[ProtoMember(3, IsRequired = true, Name=@"charid", DataFormat = DataFormat.TwosComplement)]
	public ulong charid
	{
		get { return _charid ?? (ulong)0; }
		set { _charid = value; }
	}
	[ProtoMember(4, IsRequired = false, Name=@"tpos", DataFormat = DataFormat.Default), DefaultValue(null)]
	public MsgPos tpos
	{
		get { return _tpos ?? (MsgPos)null; }
		set { _tpos = value; }
	}
	[ProtoMember(5, IsRequired = false, Name=@"rotate", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
	public int rotate
	{
		get { return _rotate ?? default(int); }
		set { _rotate = value; }
	}
	[ProtoMember(6, IsRequired = false, Name=@"statetype", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
	public int statetype
	{
		get { return _statetype ?? default(int); }
		set { _statetype = value; }
	}
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Third message of the same shape, tagged with COLLISION_STAND_USER_CMD. Its rotate and statetype
/// default to 0 and are omitted when 0.
/// </summary>
[Serializable, ProtoContract(Name=@"CollisionStandUserCmd")]
public class CollisionStandUserCmd : IExtensible
{

	private SceneUserParam _param = SceneUserParam.COLLISION_STAND_USER_CMD;
	private Nullable<ulong> _charid;
	private MsgPos _tpos = null;
	private Nullable<int> _rotate;
	private Nullable<int> _statetype;
	private Command _cmd = Command.SCENE_USER_PROTOCMD;
	
	[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement), DefaultValue(Command.SCENE_USER_PROTOCMD)]
	public Command cmd
	{
		get { return _cmd; }
		set { _cmd = value; }
	}
	[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement), DefaultValue(SceneUserParam.COLLISION_STAND_USER_CMD)]
	public SceneUserParam param
	{
		get { return _param; }
		set { _param = value; }
	}
	[ProtoMember(3, IsRequired = true, Name=@"charid", DataFormat = DataFormat.TwosComplement)]
	public ulong charid
	{
		get { return _charid ?? (ulong)0; }
		set { _charid = value; }
	}
	[ProtoMember(4, IsRequired = false, Name=@"tpos", DataFormat = DataFormat.Default), DefaultValue(null)]
	public MsgPos tpos
	{
		get { return _tpos ?? (MsgPos)null; }
		set { _tpos = value; }
	}
	[ProtoMember(5, IsRequired = false, Name=@"rotate", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
	public int rotate
	{
		get { return _rotate ?? default(int); }
		set { _rotate = value; }
	}
	[ProtoMember(6, IsRequired = false, Name=@"statetype", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
	public int statetype
	{
		get { return _statetype ?? default(int); }
		set { _statetype = value; }
	}
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Position update during movement. It replaces statetype with an index in field 6 and otherwise
/// matches the move commands above.
/// </summary>
[Serializable, ProtoContract(Name=@"MovePosInfoUserCmd")]
public class MovePosInfoUserCmd : IExtensible
{

	private SceneUserParam _param = SceneUserParam.MOVE_POS_INFO_USER_CMD;
	private Nullable<ulong> _charid;
	private MsgPos _tpos = null;
	private Nullable<int> _rotate;
	private Nullable<int> _index;
	private Command _cmd = Command.SCENE_USER_PROTOCMD;
	
	[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement), DefaultValue(Command.SCENE_USER_PROTOCMD)]
	public Command cmd
	{
		get { return _cmd; }
		set { _cmd = value; }
	}
	[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement), DefaultValue(SceneUserParam.MOVE_POS_INFO_USER_CMD)]
	public SceneUserParam param
	{
		get { return _param; }
		set { _param = value; }
	}
	[ProtoMember(3, IsRequired = true, Name=@"charid", DataFormat = DataFormat.TwosComplement)]
	public ulong charid
	{
		get { return _charid ?? (ulong)0; }
		set { _charid = value; }
	}
	[ProtoMember(4, IsRequired = false, Name=@"tpos", DataFormat = DataFormat.Default), DefaultValue(null)]
	public MsgPos tpos
	{
		get { return _tpos ?? (MsgPos)null; }
		set { _tpos = value; }
	}
	[ProtoMember(5, IsRequired = false, Name=@"rotate", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
	public int rotate
	{
		get { return _rotate ?? default(int); }
		set { _rotate = value; }
	}
	/// <summary>
	/// index reads 0 both when unset and when set to 0, and only a non-zero index is written to the
	/// stream.
	/// </summary>
	[ProtoMember(6, IsRequired = false, Name=@"index", DataFormat = DataFormat.TwosComplement), DefaultValue(0)]
	public int index
	{
		get { return _index ?? default(int); }
		set { _index = value; }
	}
  private IExtension extensionObject;

  /// <summary>
  /// The same unknown-field hook as in every class here, letting fields this contract lacks survive
  /// a read-and-write round trip.
  /// </summary>
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
