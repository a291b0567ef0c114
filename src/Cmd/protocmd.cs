/*
 * Defines protobuf-net wire contracts for friend-list messages and for two login messages, a
 * character snapshot and a character-creation record. Every command class begins with a cmd
 * property (field 1) and a param property (field 2), initialized to the values that name that
 * message, so a new object is already tagged and the sender only fills in its payload. FriendData
 * nests FriendBaseData and FriendExtraData. The sync, update and query commands carry FriendData
 * either singly or in lists. Each class keeps an extension object so that fields it does not
 * declare, when received from a peer, are kept and written back out. The ProtoMember numbers are
 * the wire identity and must match the peer's schema.
 */
using System;
using System.Collections.Generic;

namespace Cmd
{
	/// <summary>
	/// Holds the identity and appearance of one friend entry and is carried in FriendData.base.
	/// Each property has a DefaultValue equal to its field initializer. protobuf-net therefore
	/// leaves a property off the wire when it holds that value, and a reader that finds the field
	/// missing keeps the same initializer. Defaults survive a round trip even though they are never
	/// written.
	/// </summary>
	[System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"FriendBaseData")]
	public class FriendBaseData : ProtoBuf.IExtensible
	{
		public FriendBaseData() {}
		
		/// <summary>
		/// id is written as an unsigned varint. Zero is the default and is not written, so a
		/// receiver cannot tell an id of zero from a missing id.
		/// </summary>
		private ulong _id = default(ulong);
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(ulong))]
		public ulong id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// An empty name is omitted from the wire. A reader that gets no field 2 keeps the empty
		/// string from the initializer, not null.
		/// </summary>
		private string _name = "";
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// The enum travels as its underlying integer, and FRIEND_TYPE_NORMAL is omitted. A
		/// receiver that gets no field 3 therefore also ends up at FRIEND_TYPE_NORMAL. Renumbering
		/// FriendType members changes what existing peers decode.
		/// </summary>
		private FriendType _type = FriendType.FRIEND_TYPE_NORMAL;
		[System.ComponentModel.DefaultValue(FriendType.FRIEND_TYPE_NORMAL)]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public FriendType type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Signed ints use TwosComplement, which is a plain varint and not ZigZag. Zero is skipped,
		/// small positive values take one or two bytes, and any negative value takes ten bytes.
		/// </summary>
		private int _profession = default(int);
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"profession", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int profession
		{
			get { return _profession; }
			set { _profession = value; }
		}
		private int _roleid = default(int);
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		private int _skin_tone = default(int);
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skin_tone", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int skin_tone
		{
			get { return _skin_tone; }
			set { _skin_tone = value; }
		}
		private uint _faceid = default(uint);
		[ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"faceid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint faceid
		{
			get { return _faceid; }
			set { _faceid = value; }
		}
		/// <summary>
		/// Holds any fields this contract does not declare. protobuf-net stores them here on read
		/// and appends them again on write, so unknown data passes through unchanged.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit IExtensible member. Extensible.GetExtensionObject creates the store only when
		/// createIfMissing is true; otherwise it returns the current value, which stays null until
		/// something has been stored.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds secondary stats for a friend entry and is carried in FriendData.extra. All three ints
	/// default to zero and are omitted when zero, so a record where every stat is zero serializes
	/// to nothing beyond its unknown-field data.
	/// </summary>
	[System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"FriendExtraData")]
	public class FriendExtraData : ProtoBuf.IExtensible
	{
		public FriendExtraData() {}
		
		private int _level = default(int);
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _club = default(int);
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"club", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int club
		{
			get { return _club; }
			set { _club = value; }
		}
		private int _range = default(int);
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"range", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int range
		{
			get { return _range; }
			set { _range = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Represents one friend record as sent in the sync, update and query commands. It combines a
	/// base identity, a gamestate int and optional extra stats.
	/// </summary>
	[System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"FriendData")]
	public class FriendData : ProtoBuf.IExtensible
	{
		public FriendData() {}
		
		/// <summary>
		/// Nested messages default to null and are not written while null. After a read, base stays
		/// null if field 1 was absent, so code must check it before use.
		/// </summary>
		private FriendBaseData _base = default(FriendBaseData);
		[System.ComponentModel.DefaultValue(default(FriendBaseData))]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base", DataFormat = ProtoBuf.DataFormat.Default)]
		public FriendBaseData @base
		{
			get { return _base; }
			set { _base = value; }
		}
		/// <summary>
		/// gamestate is written only when non-zero. Zero and absent look the same to a receiver.
		/// </summary>
		private int _gamestate = default(int);
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gamestate", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int gamestate
		{
			get { return _gamestate; }
			set { _gamestate = value; }
		}
		/// <summary>
		/// extra is null unless the sender set it, and it needs the same null check as base.
		/// </summary>
		private FriendExtraData _extra = default(FriendExtraData);
		[System.ComponentModel.DefaultValue(default(FriendExtraData))]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"extra", DataFormat = ProtoBuf.DataFormat.Default)]
		public FriendExtraData extra
		{
			get { return _extra; }
			set { _extra = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries the friend list in two repeated FriendData fields: datas (field 3) and requests
	/// (field 4).
	/// </summary>
	[System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"SyncFriendDataCmd")]
	public class SyncFriendDataCmd : ProtoBuf.IExtensible
	{
		public SyncFriendDataCmd() {}
		
		/// <summary>
		/// cmd and param equal their DefaultValue when left unchanged, so protobuf-net does not
		/// write them. A receiver that decodes into this same class still sees these values,
		/// because they come from the initializers and not from the bytes.
		/// </summary>
		private Command _cmd = Command.FRIEND_USER_PROTOCMD;
		[System.ComponentModel.DefaultValue(Command.FRIEND_USER_PROTOCMD)]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private FriendParam _param = FriendParam.SYNC_FRIEND_DATA_CMD;
		[System.ComponentModel.DefaultValue(FriendParam.SYNC_FRIEND_DATA_CMD)]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public FriendParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		/// <summary>
		/// The list is read-only and has no setter. protobuf-net adds decoded items to this
		/// existing instance, so callers fill it with Add instead of replacing it. An empty list
		/// writes nothing. Reading twice into the same object appends the second batch after the
		/// first.
		/// </summary>
		private readonly List<FriendData> _datas = new List<FriendData>();
		[ProtoBuf.ProtoMember(3, Name=@"datas", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<FriendData> datas
		{
			get { return _datas; }
		}
		
		/// <summary>
		/// requests is a separate list from datas, with the same read-only and append rules.
		/// </summary>
		private readonly List<FriendData> _requests = new List<FriendData>();
		[ProtoBuf.ProtoMember(4, Name=@"requests", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<FriendData> requests
		{
			get { return _requests; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries changes to the friend list. Two lists of ulong ids cover friends and requests to
	/// drop, and two FriendData lists (updates and requests) carry records.
	/// </summary>
	[System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"UpdateFriendUserCmd")]
	public class UpdateFriendUserCmd : ProtoBuf.IExtensible
	{
		public UpdateFriendUserCmd() {}
		
		private Command _cmd = Command.FRIEND_USER_PROTOCMD;
		[System.ComponentModel.DefaultValue(Command.FRIEND_USER_PROTOCMD)]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private FriendParam _param = FriendParam.UPDATE_FRIEND_USER_CMD;
		[System.ComponentModel.DefaultValue(FriendParam.UPDATE_FRIEND_USER_CMD)]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public FriendParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		/// <summary>
		/// The repeated ulong has no IsPacked setting, so each id is written with its own tag
		/// followed by a varint. For example, three ids produce three tag-plus-value pairs.
		/// </summary>
		private readonly List<ulong> _del_friends = new List<ulong>();
		[ProtoBuf.ProtoMember(3, Name=@"del_friends", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public List<ulong> del_friends
		{
			get { return _del_friends; }
		}
		
		/// <summary>
		/// Same encoding and read-only list rules as del_friends, kept under field 4.
		/// </summary>
		private readonly List<ulong> _del_requests = new List<ulong>();
		[ProtoBuf.ProtoMember(4, Name=@"del_requests", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public List<ulong> del_requests
		{
			get { return _del_requests; }
		}
		
		/// <summary>
		/// updates holds FriendData entries. Each one that is not null is written as a
		/// length-prefixed nested message under field 5.
		/// </summary>
		private readonly List<FriendData> _updates = new List<FriendData>();
		[ProtoBuf.ProtoMember(5, Name=@"updates", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<FriendData> updates
		{
			get { return _updates; }
		}
		
		/// <summary>
		/// requests here is field 6, while SyncFriendDataCmd uses field 4 for the same name. Field
		/// numbers, not names, decide what a peer reads.
		/// </summary>
		private readonly List<FriendData> _requests = new List<FriendData>();
		[ProtoBuf.ProtoMember(6, Name=@"requests", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<FriendData> requests
		{
			get { return _requests; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries a name and a query flag under the friend command tags.
	/// </summary>
	[System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"ReqAddFriendCmd")]
	public class ReqAddFriendCmd : ProtoBuf.IExtensible
	{
		public ReqAddFriendCmd() {}
		
		private Command _cmd = Command.FRIEND_USER_PROTOCMD;
		[System.ComponentModel.DefaultValue(Command.FRIEND_USER_PROTOCMD)]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private FriendParam _param = FriendParam.REQ_ADD_FRIEND_CMD;
		[System.ComponentModel.DefaultValue(FriendParam.REQ_ADD_FRIEND_CMD)]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public FriendParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		/// <summary>
		/// A bool is encoded as a varint of 0 or 1. false is the default and is omitted, so only a
		/// true value adds bytes.
		/// </summary>
		private bool _query = false;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"query", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(false)]
		public bool query
		{
			get { return _query; }
			set { _query = value; }
		}
		private string _name = "";
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Wraps a single FriendData in field 3. data stays null when the sender left it unset.
	/// </summary>
	[System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"QueryUserRetFriendCmd")]
	public class QueryUserRetFriendCmd : ProtoBuf.IExtensible
	{
		public QueryUserRetFriendCmd() {}
		
		private Command _cmd = Command.FRIEND_USER_PROTOCMD;
		[System.ComponentModel.DefaultValue(Command.FRIEND_USER_PROTOCMD)]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private FriendParam _param = FriendParam.QUERY_USER_RET_FRIEND_CMD;
		[System.ComponentModel.DefaultValue(FriendParam.QUERY_USER_RET_FRIEND_CMD)]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public FriendParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		private FriendData _data = default(FriendData);
		[System.ComponentModel.DefaultValue(default(FriendData))]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"data", DataFormat = ProtoBuf.DataFormat.Default)]
		public FriendData data
		{
			get { return _data; }
			set { _data = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries two flags and a character id. Each value is omitted at its default: false for the
	/// flags and zero for charid. For example, with accept = true, all = true and charid = 0, only
	/// fields 3 and 4 go on the wire, and the receiver sees charid as zero.
	/// </summary>
	[System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"AcceptRequestFriendCmd")]
	public class AcceptRequestFriendCmd : ProtoBuf.IExtensible
	{
		public AcceptRequestFriendCmd() {}
		
		private Command _cmd = Command.FRIEND_USER_PROTOCMD;
		[System.ComponentModel.DefaultValue(Command.FRIEND_USER_PROTOCMD)]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private FriendParam _param = FriendParam.ACCEPT_REQUEST_FRIEND_CMD;
		[System.ComponentModel.DefaultValue(FriendParam.ACCEPT_REQUEST_FRIEND_CMD)]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public FriendParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		private bool _accept = false;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"accept", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(false)]
		public bool accept
		{
			get { return _accept; }
			set { _accept = value; }
		}
		private bool _all = false;
		[System.ComponentModel.DefaultValue(false)]
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"all", DataFormat = ProtoBuf.DataFormat.Default)]
		public bool all
		{
			get { return _all; }
			set { _all = value; }
		}
		/// <summary>
		/// charid uses the same ulong varint encoding as FriendBaseData.id.
		/// </summary>
		private ulong _charid = default(ulong);
		[System.ComponentModel.DefaultValue(default(ulong))]
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"charid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public ulong charid
		{
			get { return _charid; }
			set { _charid = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries a character id and a uint remove_type. Either one is left off the wire when zero.
	/// </summary>
	[System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"RemoveFriendCmd")]
	public class RemoveFriendCmd : ProtoBuf.IExtensible
	{
		public RemoveFriendCmd() {}
		
		private Command _cmd = Command.FRIEND_USER_PROTOCMD;
		[System.ComponentModel.DefaultValue(Command.FRIEND_USER_PROTOCMD)]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private FriendParam _param = FriendParam.REMOVE_FRIEND_CMD;
		[System.ComponentModel.DefaultValue(FriendParam.REMOVE_FRIEND_CMD)]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public FriendParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		private ulong _charid = default(ulong);
		[System.ComponentModel.DefaultValue(default(ulong))]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"charid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public ulong charid
		{
			get { return _charid; }
			set { _charid = value; }
		}
		/// <summary>
		/// remove_type is an unsigned varint, so its values cost no more than the bytes their
		/// magnitude needs, and zero costs nothing.
		/// </summary>
		private uint _remove_type = default(uint);
		[System.ComponentModel.DefaultValue(default(uint))]
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"remove_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint remove_type
		{
			get { return _remove_type; }
			set { _remove_type = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries one charid under the friend command tags. With charid = 0 and cmd and param
	/// unchanged, the message serializes to empty bytes.
	/// </summary>
	[System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"AddBlackListFriendCmd")]
	public class AddBlackListFriendCmd : ProtoBuf.IExtensible
	{
		public AddBlackListFriendCmd() {}
		
		private Command _cmd = Command.FRIEND_USER_PROTOCMD;
		[System.ComponentModel.DefaultValue(Command.FRIEND_USER_PROTOCMD)]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private FriendParam _param = FriendParam.ADD_BLACK_LIST_FRIEND_CMD;
		[System.ComponentModel.DefaultValue(FriendParam.ADD_BLACK_LIST_FRIEND_CMD)]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public FriendParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		private ulong _charid = default(ulong);
		[System.ComponentModel.DefaultValue(default(ulong))]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"charid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public ulong charid
		{
			get { return _charid; }
			set { _charid = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries a chat message to a charid: text in msg plus voiceUrl, voiceKey and voiceTime. Every
	/// string defaults to empty and every number to zero, and all are omitted at those values. A
	/// message with only charid and msg set therefore writes fields 3 and 4 alone.
	/// </summary>
	[System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"FriendChatUserCmd")]
	public class FriendChatUserCmd : ProtoBuf.IExtensible
	{
		public FriendChatUserCmd() {}
		
		private Command _cmd = Command.FRIEND_USER_PROTOCMD;
		[System.ComponentModel.DefaultValue(Command.FRIEND_USER_PROTOCMD)]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private FriendParam _param = FriendParam.FRIEND_CHAT_FRIEND_CMD;
		[System.ComponentModel.DefaultValue(FriendParam.FRIEND_CHAT_FRIEND_CMD)]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public FriendParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		private ulong _charid = default(ulong);
		[System.ComponentModel.DefaultValue(default(ulong))]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"charid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public ulong charid
		{
			get { return _charid; }
			set { _charid = value; }
		}
		private string _msg = "";
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"msg", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string msg
		{
			get { return _msg; }
			set { _msg = value; }
		}
		/// <summary>
		/// voiceUrl is independent of msg. Both strings may be sent, or either one, and a receiver
		/// sees an empty string for whichever was left out.
		/// </summary>
		private string _voiceUrl = "";
		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"voiceUrl", DataFormat = ProtoBuf.DataFormat.Default)]
		public string voiceUrl
		{
			get { return _voiceUrl; }
			set { _voiceUrl = value; }
		}
		private ulong _voiceKey = default(ulong);
		[System.ComponentModel.DefaultValue(default(ulong))]
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"voiceKey", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public ulong voiceKey
		{
			get { return _voiceKey; }
			set { _voiceKey = value; }
		}
		/// <summary>
		/// voiceTime is a uint varint and zero is omitted.
		/// </summary>
		private uint _voiceTime = default(uint);
		[ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"voiceTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint voiceTime
		{
			get { return _voiceTime; }
			set { _voiceTime = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Uses LOGIN_PROTOCMD with a LoginParam value, unlike the friend messages above. It carries an
	/// account id, a zone, a list of SnapShotData and two further ids.
	/// </summary>
	[System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"SnapShotCmd")]
	public class SnapShotCmd : ProtoBuf.IExtensible
	{
		public SnapShotCmd() {}
		
		private Command _cmd = Command.LOGIN_PROTOCMD;
		[System.ComponentModel.DefaultValue(Command.LOGIN_PROTOCMD)]
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private LoginParam _param = LoginParam.SNAP_SHOT_CMD;
		[System.ComponentModel.DefaultValue(LoginParam.SNAP_SHOT_CMD)]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public LoginParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		/// <summary>
		/// accid has IsRequired = true and no DefaultValue, so protobuf-net always writes it, even
		/// when it is zero. It is the only required member in these contracts.
		/// </summary>
		private ulong _accid;
		[ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"accid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public ulong accid
		{
			get { return _accid; }
			set { _accid = value; }
		}
		private uint _zoneid = default(uint);
		[System.ComponentModel.DefaultValue(default(uint))]
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"zoneid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint zoneid
		{
			get { return _zoneid; }
			set { _zoneid = value; }
		}
		/// <summary>
		/// A list of SnapShotData sent as repeated field 5. It follows the same read-only list
		/// rules as the friend lists: fill it with Add, and an empty list writes nothing.
		/// </summary>
		private readonly List<SnapShotData> _charlist = new List<SnapShotData>();
		[ProtoBuf.ProtoMember(5, Name=@"charlist", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<SnapShotData> charlist
		{
			get { return _charlist; }
		}
		
		/// <summary>
		/// recent_charid is optional and omitted at zero. It is a ulong like the other character
		/// ids.
		/// </summary>
		private ulong _recent_charid = default(ulong);
		[System.ComponentModel.DefaultValue(default(ulong))]
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"recent_charid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public ulong recent_charid
		{
			get { return _recent_charid; }
			set { _recent_charid = value; }
		}
		/// <summary>
		/// platid is a uint varint, omitted at zero.
		/// </summary>
		private uint _platid = default(uint);
		[System.ComponentModel.DefaultValue(default(uint))]
		[ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"platid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public uint platid
		{
			get { return _platid; }
			set { _platid = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Holds the fields for creating a character, tagged LoginParam.CREATE_CHAR_DATA. It carries
	/// account, zone, name, appearance and profession, plus a ret int in field 9.
	/// </summary>
	[System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"CreateCharData")]
	public class CreateCharData : ProtoBuf.IExtensible
	{
		public CreateCharData() {}
		
		private Command _cmd = Command.LOGIN_PROTOCMD;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(Command.LOGIN_PROTOCMD)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private LoginParam _param = LoginParam.CREATE_CHAR_DATA;
		[System.ComponentModel.DefaultValue(LoginParam.CREATE_CHAR_DATA)]
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public LoginParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		/// <summary>
		/// Unlike SnapShotCmd.accid, this accid is optional and is omitted when zero.
		/// </summary>
		private ulong _accid = default(ulong);
		[System.ComponentModel.DefaultValue(default(ulong))]
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"accid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public ulong accid
		{
			get { return _accid; }
			set { _accid = value; }
		}
		/// <summary>
		/// zoneid is an int here and a uint in SnapShotCmd. Both are varints, so values from 0 to
		/// int.MaxValue encode to the same bytes either way.
		/// </summary>
		private int _zoneid = default(int);
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"zoneid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int zoneid
		{
			get { return _zoneid; }
			set { _zoneid = value; }
		}
		private string _name = "";
		[System.ComponentModel.DefaultValue("")]
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _roleid = default(int);
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"roleid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		private int _skin_tone = default(int);
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"skin_tone", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int skin_tone
		{
			get { return _skin_tone; }
			set { _skin_tone = value; }
		}
		private int _profession = default(int);
		[System.ComponentModel.DefaultValue(default(int))]
		[ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"profession", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int profession
		{
			get { return _profession; }
			set { _profession = value; }
		}
		/// <summary>
		/// ret is omitted when zero. A negative ret costs ten bytes because TwosComplement is not
		/// ZigZag.
		/// </summary>
		private int _ret = default(int);
		[ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ret", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int ret
		{
			get { return _ret; }
			set { _ret = value; }
		}
		private uint _faceid = default(uint);
		[ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"faceid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint faceid
		{
			get { return _faceid; }
			set { _faceid = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
