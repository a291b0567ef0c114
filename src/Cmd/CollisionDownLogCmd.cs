/*
 * Defines a protobuf-net contract for a scene message that reports a collision by name. It carries
 * the colliding side's name and animation type, the hit side's name and animation type, and a rate
 * and a collision type as plain integers. As in the other scene commands, cmd and param start as
 * this message's own pair and are left off the wire while unchanged.
 */
using System;
using ProtoBuf;

namespace Cmd
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CollisionDownLogCmd")]
	public class CollisionDownLogCmd : global::ProtoBuf.IExtensible
	{
		private global::Cmd.Command _cmd = global::Cmd.Command.SCENE_USER_PROTOCMD;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.Command.SCENE_USER_PROTOCMD)]
		public global::Cmd.Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private global::Cmd.SceneUserParam _param = global::Cmd.SceneUserParam.COLLISION_DOWN_LOG_CMD;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.SceneUserParam.COLLISION_DOWN_LOG_CMD)]
		public global::Cmd.SceneUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		/// <summary>
		/// Starts as "", so an empty name is not written and a reader gets "" rather than null.
		/// </summary>
		private string _collisioner = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"collisioner", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string collisioner
		{
			get { return _collisioner; }
			set { _collisioner = value; }
		}
		/// <summary>
		/// Plain int varint; the contract sets no range on it.
		/// </summary>
		private int _animtype;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"animtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int animtype
		{
			get { return _animtype; }
			set { _animtype = value; }
		}
		/// <summary>
		/// Same default handling as collisioner: "" is not sent.
		/// </summary>
		private string _destname = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"destname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string destname
		{
			get { return _destname; }
			set { _destname = value; }
		}
		private int _destanimtype;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"destanimtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int destanimtype
		{
			get { return _destanimtype; }
			set { _destanimtype = value; }
		}
		/// <summary>
		/// A rate of 0 is the default and is left out; a negative rate takes ten bytes.
		/// </summary>
		private int _rate;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int rate
		{
			get { return _rate; }
			set { _rate = value; }
		}
		/// <summary>
		/// Plain integer code; this class keeps no list of allowed values.
		/// </summary>
		private int _collisiontype;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"collisiontype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int collisiontype
		{
			get { return _collisiontype; }
			set { _collisiontype = value; }
		}
		/// <summary>
		/// Keeps fields with unknown tags, so an older client passes on a newer log entry whole.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
