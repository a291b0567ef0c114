/*
 * Describes a protobuf-net message that mixes int, bool, float and double fields after cmd and
 * param, preset to DATA_USER_PROTOCMD and FLOAT_TEST_CMD. Every field is optional and is skipped
 * while it equals its default, so a freshly built instance serializes to zero bytes.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Cmd
{
	[Serializable, ProtoContract(Name=@"FloatTest")]
	public class FloatTest : IExtensible
	{
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(Command.DATA_USER_PROTOCMD)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private DataUserParam _param = DataUserParam.FLOAT_TEST_CMD;
		
		[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(DataUserParam.FLOAT_TEST_CMD)]
		public DataUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		/// <summary>
		/// TwosComplement writes an int as a plain varint, so negatives are sign-extended to 64
		/// bits: -1 takes ten bytes while 1 takes one.
		/// </summary>
		private int _pi = default(int);
		
		[ProtoMember(3, IsRequired = false, Name=@"pi", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int pi
		{
			get { return _pi; }
			set { _pi = value; }
		}
		/// <summary>
		/// A bool goes out as varint 1 when true and is omitted when false.
		/// </summary>
		private bool _pb = default(bool);
		
		[ProtoMember(4, IsRequired = false, Name=@"pb", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool pb
		{
			get { return _pb; }
			set { _pb = value; }
		}
		private int _pi2 = default(int);
		
		[ProtoMember(5, IsRequired = false, Name=@"pi2", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int pi2
		{
			get { return _pi2; }
			set { _pi2 = value; }
		}
		/// <summary>
		/// FixedSize writes the float as four raw bytes with wire type fixed32 whatever its value,
		/// for example 1.5f; only 0 is omitted.
		/// </summary>
		private float _pf = default(float);
		
		[ProtoMember(6, IsRequired = false, Name=@"pf", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float pf
		{
			get { return _pf; }
			set { _pf = value; }
		}
		/// <summary>
		/// Uses the same four-byte encoding as pf, but at tag 7.
		/// </summary>
		private float _p2 = default(float);
		
		[ProtoMember(7, IsRequired = false, Name=@"p2", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float p2
		{
			get { return _p2; }
			set { _p2 = value; }
		}
		private bool _pb2 = default(bool);
		
		[ProtoMember(8, IsRequired = false, Name=@"pb2", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool pb2
		{
			get { return _pb2; }
			set { _pb2 = value; }
		}
		private double _p3 = default(double);
		
		[ProtoMember(9, IsRequired = false, Name=@"p3", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(double))]
		public double p3
		{
			get { return _p3; }
			set { _p3 = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
