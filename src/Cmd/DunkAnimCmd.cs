/*
 * Defines the protobuf-net message for a dunk animation. It holds who shoots (charid), an integer
 * shot type and result, and an index, time, end position and end vector for the success case and
 * again for the failure case. It also carries a ShootSet value, current and target positions, a
 * flag and a rotation. Every member is optional and is omitted when equal to its DefaultValue. On
 * read, a missing member keeps its field initializer. LayUpAnimCmd and TipInAnimCmd use the same
 * members and tag numbers.
 */
using System;
using ProtoBuf;

namespace Cmd
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DunkAnimCmd")]
	public class DunkAnimCmd : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// cmd and param both start at, and default to, the values that mark this message. Neither
		/// is sent unless a caller overwrites it, and a decoded instance gets them back from these
		/// initializers.
		/// </summary>
		private global::Cmd.Command _cmd = global::Cmd.Command.SCENE_USER_PROTOCMD;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.Command.SCENE_USER_PROTOCMD)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private global::Cmd.SceneUserParam _param = global::Cmd.SceneUserParam.DUNK_ANIM_CMD;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.SceneUserParam.DUNK_ANIM_CMD)]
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
		private int _shoottype;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shoottype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int shoottype
		{
			get { return _shoottype; }
			set { _shoottype = value; }
		}
		/// <summary>
		/// The class does not use result to choose between the succ and fail members. Both sets are
		/// stored and sent independently, each omitted when 0 or null.
		/// </summary>
		private int _result;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _succIndex;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"succIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int succIndex
		{
			get { return _succIndex; }
			set { _succIndex = value; }
		}
		private int _failIndex;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"failIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int failIndex
		{
			get { return _failIndex; }
			set { _failIndex = value; }
		}
		private int _succTime;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"succTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int succTime
		{
			get { return _succTime; }
			set { _succTime = value; }
		}
		private int _failTime;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"failTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int failTime
		{
			get { return _failTime; }
			set { _failTime = value; }
		}
		/// <summary>
		/// These members are declared before tags 10 to 14, which does not matter because decoding
		/// matches members by tag number, not position. Tag 15 is the last that fits a one-byte
		/// field key; 16, 17 and 18 need two bytes each.
		/// </summary>
		private MsgPos _succEndPos;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"succEndPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public MsgPos succEndPos
		{
			get { return _succEndPos; }
			set { _succEndPos = value; }
		}
		private MsgPos _failEndPos;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"failEndPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public MsgPos failEndPos
		{
			get { return _failEndPos; }
			set { _failEndPos = value; }
		}
		/// <summary>
		/// succEndVec and failEndVec have the same MsgPos type as the position members. Like them,
		/// they are written as nested messages only when not null, so a reader must expect either
		/// to be null.
		/// </summary>
		private MsgPos _succEndVec;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"succEndVec", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public MsgPos succEndVec
		{
			get { return _succEndVec; }
			set { _succEndVec = value; }
		}
		private MsgPos _failEndVec;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"failEndVec", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public MsgPos failEndVec
		{
			get { return _failEndVec; }
			set { _failEndVec = value; }
		}
		/// <summary>
		/// The initializer SHOOT_NONE matches the DefaultValue, so an unset shootSet is never
		/// written and reads back as SHOOT_NONE. Any other value is sent as its enum integer.
		/// </summary>
		private global::Cmd.ShootSet _shootSet = global::Cmd.ShootSet.SHOOT_NONE;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"shootSet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.ShootSet.SHOOT_NONE)]
		public ShootSet shootSet
		{
			get { return _shootSet; }
			set { _shootSet = value; }
		}
		private MsgPos _curPos;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public MsgPos curPos
		{
			get { return _curPos; }
			set { _curPos = value; }
		}
		private MsgPos _tgtPos;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"tgtPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public MsgPos tgtPos
		{
			get { return _tgtPos; }
			set { _tgtPos = value; }
		}
		/// <summary>
		/// bool is a one-byte varint here. false equals the default and is omitted, so only true
		/// ever appears under tag 13.
		/// </summary>
		private bool _bAnyDunk = default(bool);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"bAnyDunk", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool bAnyDunk
		{
			get { return _bAnyDunk; }
			set { _bAnyDunk = value; }
		}
		/// <summary>
		/// A value of 90 takes one byte after the key, but -90 takes ten because TwosComplement
		/// sign-extends negatives to 64 bits.
		/// </summary>
		private int _fRotate;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"fRotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int fRotate
		{
			get { return _fRotate; }
			set { _fRotate = value; }
		}
		/// <summary>
		/// Holds fields whose tags this class does not declare, so protobuf-net can carry them
		/// through a decode and re-encode. GetExtensionObject creates it only when createIfMissing
		/// is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
