/*
 * A protobuf-net message carrying a RoomType and a repeated list of MapUserData under tags 3 and
 * 4, after the cmd and param header. type defaults to ROOM_LOBBY in both its initializer and its
 * attribute, so a lobby value is never written. The list is created with the object and has no
 * setter, so protobuf-net fills it in place.
 */
using System;
using ProtoBuf;

namespace Cmd
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoadingCmd")]
	public class LoadingCmd : global::ProtoBuf.IExtensible
	{
		private global::Cmd.Command _cmd = global::Cmd.Command.SCENE_USER_PROTOCMD;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.Command.SCENE_USER_PROTOCMD)]
		public global::Cmd.Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private global::Cmd.SceneUserParam _param = global::Cmd.SceneUserParam.LOADING_CMD;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.SceneUserParam.LOADING_CMD)]
		public global::Cmd.SceneUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		private RoomType _type = RoomType.ROOM_LOBBY;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(RoomType.ROOM_LOBBY)]
		public RoomType type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Readonly and never null: reading adds each tag 4 entry to this list, and an empty list
		/// writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MapUserData> _user = new global::System.Collections.Generic.List<MapUserData>();
		[global::ProtoBuf.ProtoMember(4, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MapUserData> user
		{
			get { return _user; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
