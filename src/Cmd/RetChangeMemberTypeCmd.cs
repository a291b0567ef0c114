/*
 * A protobuf-net message in the team group: cmd defaults to TEAM_USER_PROTOCMD and param to
 * RET_CHANGE_MEMBER_TYPE_CMD of TeamUserParam rather than SceneUserParam. Its body is a repeated
 * list of the nested MemberType, each entry pairing a charid with a TeamMemberType. Every list
 * item is written as its own length-prefixed message under tag 3, and its tags 1 and 2 number
 * fields inside that message, apart from the outer tags. The outer and nested classes each keep
 * their own extensionObject for unknown fields.
 */
using System;
using ProtoBuf;

namespace Cmd
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RetChangeMemberTypeCmd")]
	public class RetChangeMemberTypeCmd : global::ProtoBuf.IExtensible
	{
		private global::Cmd.Command _cmd = global::Cmd.Command.TEAM_USER_PROTOCMD;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.Command.TEAM_USER_PROTOCMD)]
		public global::Cmd.Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private global::Cmd.TeamUserParam _param = global::Cmd.TeamUserParam.RET_CHANGE_MEMBER_TYPE_CMD;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.TeamUserParam.RET_CHANGE_MEMBER_TYPE_CMD)]
		public global::Cmd.TeamUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		/// <summary>
		/// Getter-only and created with the object, so protobuf-net adds decoded items to this
		/// list; with no items, nothing is written under tag 3.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MemberType> _type = new global::System.Collections.Generic.List<MemberType>();
		[global::ProtoBuf.ProtoMember(3, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MemberType> type
		{
			get { return _type; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		/// <summary>
		/// A MemberType with charid 0 and TEAM_MEMBER_NONE matches both defaults and encodes as an
		/// empty nested message, yet it still counts as one list entry.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MemberType")]
		public class MemberType : global::ProtoBuf.IExtensible
		{
			private ulong _charid;
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"charid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
			public ulong charid
			{
				get { return _charid; }
				set { _charid = value; }
			}
			private TeamMemberType _member_type = TeamMemberType.TEAM_MEMBER_NONE;
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"member_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValueAttribute(TeamMemberType.TEAM_MEMBER_NONE)]
			public TeamMemberType member_type
			{
				get { return _member_type; }
				set { _member_type = value; }
			}
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	}

}
