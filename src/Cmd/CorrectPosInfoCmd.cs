/*
 * A protobuf-net message carrying a character id, a nested MsgPos position and an int rotation
 * under tags 3 to 5, after the cmd and param fields at tags 1 and 2 that every Cmd message here
 * carries. Each field initializer equals its DefaultValueAttribute, and protobuf-net leaves out
 * any member equal to that default, so a reader gets the same value back from its own initializer.
 * Fields this class does not know land in extensionObject and are written out again on the next
 * serialize.
 */
using System;
using ProtoBuf;

namespace Cmd
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CorrectPosInfoCmd")]
	public class CorrectPosInfoCmd : global::ProtoBuf.IExtensible
	{
		private global::Cmd.Command _cmd = global::Cmd.Command.SCENE_USER_PROTOCMD;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.Command.SCENE_USER_PROTOCMD)]
		public global::Cmd.Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private global::Cmd.SceneUserParam _param = global::Cmd.SceneUserParam.CORRECT_POS_INFO_CMD;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.SceneUserParam.CORRECT_POS_INFO_CMD)]
		public global::Cmd.SceneUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		private ulong _charid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"charid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong charid
		{
			get { return _charid; }
			set { _charid = value; }
		}
		/// <summary>
		/// A null pos equals the null default, so it is not written and stays null after a read;
		/// when set, MsgPos goes out as a nested length-prefixed message under tag 4.
		/// </summary>
		private MsgPos _pos;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public MsgPos pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		/// <summary>
		/// TwosComplement writes rotate as a plain varint: 90 takes one byte, while -90 is
		/// sign-extended to a ten-byte varint.
		/// </summary>
		private int _rotate;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int rotate
		{
			get { return _rotate; }
			set { _rotate = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
