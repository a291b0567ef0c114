/*
 * Defines a protobuf-net contract for a scene message. It carries a list of NPC entries and the
 * room they belong to; each entry holds an id, a name, look fields, level, team role, a position
 * and a facing. The cmd and param fields start as SCENE_USER_PROTOCMD and the param value that
 * matches this class. Because protobuf-net skips a member that equals its DefaultValue, those two
 * are normally not written, and a reader gets them back from the field initializers. Nested
 * MapNpcInfo carries fields much like MapUserData but under different tag numbers, so the two
 * cannot stand in for each other on the wire.
 */
using System;
using ProtoBuf;

namespace Cmd
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddMapNpcUserCmd")]
	public class AddMapNpcUserCmd : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// If this is changed from the initializer value, it is written as field 1; otherwise it is
		/// left off the wire.
		/// </summary>
		private global::Cmd.Command _cmd = global::Cmd.Command.SCENE_USER_PROTOCMD;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.Command.SCENE_USER_PROTOCMD)]
		public global::Cmd.Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private global::Cmd.SceneUserParam _param = global::Cmd.SceneUserParam.ADD_MAP_NPC_USER_CMD;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.SceneUserParam.ADD_MAP_NPC_USER_CMD)]
		public global::Cmd.SceneUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		/// <summary>
		/// Get-only list: the decoder adds each received entry to it, so merging into an existing
		/// instance appends to the NPCs already there.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MapNpcInfo> _npcs = new global::System.Collections.Generic.List<MapNpcInfo>();
		[global::ProtoBuf.ProtoMember(3, Name=@"npcs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MapNpcInfo> npcs
		{
			get { return _npcs; }
		}
		/// <summary>
		/// When the room is ROOM_LOBBY, field 4 is left off the wire, and a reader cannot tell an
		/// explicit lobby value from a missing one.
		/// </summary>
		private RoomType _room_type = RoomType.ROOM_LOBBY;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"room_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(RoomType.ROOM_LOBBY)]
		public RoomType room_type
		{
			get { return _room_type; }
			set { _room_type = value; }
		}
		/// <summary>
		/// Stays null until Extensible.GetExtensionObject is called with createIfMissing true. It
		/// holds any fields whose tags this class does not declare, so they survive a decode and a
		/// re-encode.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		/// <summary>
		/// One NPC entry; its tags 1 to 11 are counted separately from the outer message's tags.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapNpcInfo")]
		public class MapNpcInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Written as a varint; an id of 0 equals the default and is not sent.
			/// </summary>
			private ulong _id;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
			public ulong id
			{
				get { return _id; }
				set { _id = value; }
			}
			private string _name = "";
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValueAttribute("")]
			public string name
			{
				get { return _name; }
				set { _name = value; }
			}
			private int _roleid;
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int roleid
			{
				get { return _roleid; }
				set { _roleid = value; }
			}
			private int _skin_tone;
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"skin_tone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValueAttribute(default(int))]
			public int skin_tone
			{
				get { return _skin_tone; }
				set { _skin_tone = value; }
			}
			private uint _level;
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			public uint level
			{
				get { return _level; }
				set { _level = value; }
			}
			private uint _profession;
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			public uint profession
			{
				get { return _profession; }
				set { _profession = value; }
			}
			/// <summary>
			/// TEAM_MEMBER_NONE is the default, so an entry with no team role leaves field 7 out.
			/// </summary>
			private TeamMemberType _host = TeamMemberType.TEAM_MEMBER_NONE;
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"host", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValueAttribute(TeamMemberType.TEAM_MEMBER_NONE)]
			public TeamMemberType host
			{
				get { return _host; }
				set { _host = value; }
			}
			private uint _playid;
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"playid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			public uint playid
			{
				get { return _playid; }
				set { _playid = value; }
			}
			/// <summary>
			/// Stays null when field 9 is absent, so code reading x, y or z must check for null
			/// first.
			/// </summary>
			private MsgPos _pos;
			[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValueAttribute(null)]
			public MsgPos pos
			{
				get { return _pos; }
				set { _pos = value; }
			}
			/// <summary>
			/// FixedSize writes the float as four bytes, which is the form protobuf always uses for
			/// a float.
			/// </summary>
			private float _fRotate;
			[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"fRotate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
			[global::System.ComponentModel.DefaultValueAttribute(default(float))]
			public float fRotate
			{
				get { return _fRotate; }
				set { _fRotate = value; }
			}
			/// <summary>
			/// Get-only like npcs; each OneAttr is a nested message under tag 11, and the decoder
			/// appends it here.
			/// </summary>
			private readonly global::System.Collections.Generic.List<OneAttr> _attrs = new global::System.Collections.Generic.List<OneAttr>();
			[global::ProtoBuf.ProtoMember(11, Name=@"attrs", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public global::System.Collections.Generic.List<OneAttr> attrs
			{
				get { return _attrs; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	}

}
