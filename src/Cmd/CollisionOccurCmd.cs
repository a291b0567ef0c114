/*
 * Defines a protobuf-net contract for a scene message that describes one collision by character
 * id. It carries the colliding and the hit character, a CHARACTER_STATE, a skill number, two
 * MsgPos positions and an integer rotate. CollisionDownLogCmd names the same kind of parties by
 * string, but this message carries ulong ids. Its rotate is an int, while MapUserData and
 * MapNpcInfo send facing as a float.
 */
using System;
using ProtoBuf;

namespace Cmd
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CollisionOccurCmd")]
	public class CollisionOccurCmd : global::ProtoBuf.IExtensible
	{
		private global::Cmd.Command _cmd = global::Cmd.Command.SCENE_USER_PROTOCMD;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.Command.SCENE_USER_PROTOCMD)]
		public global::Cmd.Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private global::Cmd.SceneUserParam _param = global::Cmd.SceneUserParam.COLLISION_OCCUR_CMD;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.SceneUserParam.COLLISION_OCCUR_CMD)]
		public global::Cmd.SceneUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		/// <summary>
		/// Colliding character's id; 0 is the default and is not written.
		/// </summary>
		private ulong _collisioner;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"collisioner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong collisioner
		{
			get { return _collisioner; }
			set { _collisioner = value; }
		}
		/// <summary>
		/// Id of the character that was hit, also a ulong varint.
		/// </summary>
		private ulong _destCharID;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"destCharID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong destCharID
		{
			get { return _destCharID; }
			set { _destCharID = value; }
		}
		/// <summary>
		/// STATE_NONE is the default and is left off the wire, so a missing field 5 reads as
		/// STATE_NONE.
		/// </summary>
		private CHARACTER_STATE _state = CHARACTER_STATE.STATE_NONE;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(CHARACTER_STATE.STATE_NONE)]
		public CHARACTER_STATE state
		{
			get { return _state; }
			set { _state = value; }
		}
		private int _skill;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int skill
		{
			get { return _skill; }
			set { _skill = value; }
		}
		/// <summary>
		/// Null when absent; curPos and collPos are separate nested messages, and either may be
		/// missing alone.
		/// </summary>
		private MsgPos _curPos;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"curPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public MsgPos curPos
		{
			get { return _curPos; }
			set { _curPos = value; }
		}
		/// <summary>
		/// Null unless field 8 arrived; same scaled-integer layout as every MsgPos.
		/// </summary>
		private MsgPos _collPos;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"collPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public MsgPos collPos
		{
			get { return _collPos; }
			set { _collPos = value; }
		}
		/// <summary>
		/// Varint int; 0 is skipped, and a negative value takes ten bytes.
		/// </summary>
		private int _rotate;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int rotate
		{
			get { return _rotate; }
			set { _rotate = value; }
		}
		/// <summary>
		/// Holds fields with unknown tags until the message is written again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
