/*
 * A protobuf-net message that sends a character id, two MsgPos points (curPos and tgtPos) and two
 * ints, fRotate and animType, after the shared cmd and param header. Tags 1 to 7 are the fixed
 * wire numbers, so renaming a property leaves the encoding unchanged but renumbering breaks
 * existing readers and writers. Defaults match the field initializers, which lets protobuf-net
 * omit unchanged members, and extensionObject keeps any fields this class does not know.
 */
using System;
using ProtoBuf;

namespace Cmd
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FakeTurnAroundCmd")]
	public class FakeTurnAroundCmd : global::ProtoBuf.IExtensible
	{
		private global::Cmd.Command _cmd = global::Cmd.Command.SCENE_USER_PROTOCMD;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.Command.SCENE_USER_PROTOCMD)]
		public global::Cmd.Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		/// <summary>
		/// The initializer and the attribute both use FAKE_TURN_AROUND_CMD, so an instance left as
		/// constructed writes no param field at all.
		/// </summary>
		private global::Cmd.SceneUserParam _param = global::Cmd.SceneUserParam.FAKE_TURN_AROUND_CMD;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.SceneUserParam.FAKE_TURN_AROUND_CMD)]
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
		private MsgPos _curPos;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public MsgPos curPos
		{
			get { return _curPos; }
			set { _curPos = value; }
		}
		/// <summary>
		/// Either point may be null; a null point is skipped on write and stays null after a read,
		/// so a reader must handle one point arriving without the other.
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
		/// Negative fRotate values encode as ten-byte varints under TwosComplement, and switching
		/// to ZigZag would change the bytes that existing peers expect.
		/// </summary>
		private int _fRotate;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int fRotate
		{
			get { return _fRotate; }
			set { _fRotate = value; }
		}
		/// <summary>
		/// animType is a bare int on the wire; 0 is its default and is not written.
		/// </summary>
		private int _animType;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"animType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int animType
		{
			get { return _animType; }
			set { _animType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
