/*
 * Defines the protobuf-net message for a rebound animation of one character. It holds a fixed
 * cmd/param pair, charid, an animation type, current and target positions, a success flag, a
 * rotation and an ActionPointsText value. Members are optional and written only when they differ
 * from their DefaultValue. A missing member reads back as its field initializer.
 */
using System;
using ProtoBuf;

namespace Cmd
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReboundAnimCmd")]
	public class ReboundAnimCmd : global::ProtoBuf.IExtensible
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
		/// Because the initializer and DefaultValue match, this identifying value stays off the
		/// wire yet is present on every decoded instance.
		/// </summary>
		private global::Cmd.SceneUserParam _param = global::Cmd.SceneUserParam.REBOUND_ANIM_CMD;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.SceneUserParam.REBOUND_ANIM_CMD)]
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
		private MsgPos _curPos;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public MsgPos curPos
		{
			get { return _curPos; }
			set { _curPos = value; }
		}
		/// <summary>
		/// curPos and tgtPos are nested MsgPos messages. Null is never written, so either may be
		/// null after decoding.
		/// </summary>
		private MsgPos _tgtPos;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tgtPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public MsgPos tgtPos
		{
			get { return _tgtPos; }
			set { _tgtPos = value; }
		}
		/// <summary>
		/// false is the default and is omitted, so a reader cannot tell an explicit false from an
		/// absent field.
		/// </summary>
		private bool _success = default(bool);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}
		/// <summary>
		/// TwosComplement writes negative values such as -1 as ten-byte varints, and 0 is omitted.
		/// </summary>
		private int _fRotate;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"fRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int fRotate
		{
			get { return _fRotate; }
			set { _fRotate = value; }
		}
		/// <summary>
		/// POINTS_NONE is both initializer and DefaultValue. guidetext is sent only when set to
		/// another member, as its enum integer.
		/// </summary>
		private global::Cmd.ActionPointsText _guidetext = global::Cmd.ActionPointsText.POINTS_NONE;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"guidetext", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.ActionPointsText.POINTS_NONE)]
		public ActionPointsText guidetext
		{
			get { return _guidetext; }
			set { _guidetext = value; }
		}
		/// <summary>
		/// Keeps fields with unknown tags so they survive a decode and re-encode.
		/// GetExtensionObject creates it only when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
