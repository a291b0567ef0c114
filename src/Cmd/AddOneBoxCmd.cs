/*
 * Describes a protobuf-net message carrying one BoxData at tag 3 after cmd and param, whose
 * initial values DATA_USER_PROTOCMD and ADD_ONE_BOX_CMD also serve as their defaults.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Cmd
{
	[Serializable, ProtoContract(Name=@"AddOneBoxCmd")]
	public class AddOneBoxCmd : IExtensible
	{
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(Command.DATA_USER_PROTOCMD)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private DataUserParam _param = DataUserParam.ADD_ONE_BOX_CMD;
		
		[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(DataUserParam.ADD_ONE_BOX_CMD)]
		public DataUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		private BoxData _data = null;
		
		[ProtoMember(3, IsRequired = false, Name=@"data", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public BoxData data
		{
			get { return _data; }
			set { _data = value; }
		}
		
		/// <summary>
		/// Holds fields whose tag numbers this contract does not declare, so they are written back
		/// out on reserialization; the store is created only when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
