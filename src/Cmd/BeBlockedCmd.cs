/*
 * Defines a protobuf-net message with a fixed cmd/param pair, a character id, an integer type, a
 * target position and a rotation. Every member is optional. protobuf-net writes a member only when
 * it differs from its DefaultValue, and on read a missing member keeps the value set by its field
 * initializer.
 */
using System;
using ProtoBuf;

namespace Cmd
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BeBlockedCmd")]
	public class BeBlockedCmd : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The initializer and the DefaultValue agree, so a new instance already holds this value
		/// and it costs no bytes on the wire. Changing one without the other would make a decoded
		/// message differ from the one that was sent.
		/// </summary>
		private global::Cmd.Command _cmd = global::Cmd.Command.SCENE_USER_PROTOCMD;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.Command.SCENE_USER_PROTOCMD)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private global::Cmd.SceneUserParam _param = global::Cmd.SceneUserParam.BE_BLOCKED_CMD;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.SceneUserParam.BE_BLOCKED_CMD)]
		public SceneUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		private ulong _beCharid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"beCharid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong beCharid
		{
			get { return _beCharid; }
			set { _beCharid = value; }
		}
		private int _beblockedtype;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"beblockedtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int beblockedtype
		{
			get { return _beblockedtype; }
			set { _beblockedtype = value; }
		}
		/// <summary>
		/// Written as a nested message only when not null. If a reader gets no field 5, tgtPos
		/// stays null, so code must check it before use.
		/// </summary>
		private MsgPos _tgtPos;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tgtPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public MsgPos tgtPos
		{
			get { return _tgtPos; }
			set { _tgtPos = value; }
		}
		/// <summary>
		/// TwosComplement sign-extends negatives, so -1 takes ten bytes while 0 is left out.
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
