/*
 * Defines the protobuf-net message for a box-out animation of one character: a fixed cmd/param
 * pair, the character id, an animation type, a current position and a rotation. Members are
 * optional and are written only when they differ from their DefaultValue. A freshly created
 * instance therefore encodes to no bytes at all.
 */
using System;
using ProtoBuf;

namespace Cmd
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoxOutAnimCmd")]
	public class BoxOutAnimCmd : global::ProtoBuf.IExtensible
	{
		private global::Cmd.Command _cmd = global::Cmd.Command.SCENE_USER_PROTOCMD;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.Command.SCENE_USER_PROTOCMD)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		/// <summary>
		/// param starts at this class's own value, which is also its DefaultValue. It is sent only
		/// if changed, and a decoder restores it from this initializer.
		/// </summary>
		private global::Cmd.SceneUserParam _param = global::Cmd.SceneUserParam.BOX_OUT_ANIM_CMD;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.SceneUserParam.BOX_OUT_ANIM_CMD)]
		public SceneUserParam param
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
		private int _animtype;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"animtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int animtype
		{
			get { return _animtype; }
			set { _animtype = value; }
		}
		/// <summary>
		/// curPos is encoded as a nested message and skipped when null, so it may be null after
		/// decoding.
		/// </summary>
		private MsgPos _curPos;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public MsgPos curPos
		{
			get { return _curPos; }
			set { _curPos = value; }
		}
		/// <summary>
		/// Under TwosComplement, a negative value such as -1 is written as a ten-byte varint.
		/// Values from 1 to 127 need one byte after the key, and 0 is not written at all.
		/// </summary>
		private int _fRotate;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int fRotate
		{
			get { return _fRotate; }
			set { _fRotate = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
