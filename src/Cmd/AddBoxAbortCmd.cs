/*
 * Describes a protobuf-net message with three optional fields: cmd and param, which start as
 * DATA_USER_PROTOCMD and ADD_BOX_ABORT_CMD, and a uint boxid at tag 3.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Cmd
{
	[Serializable, ProtoContract(Name=@"AddBoxAbortCmd")]
	public class AddBoxAbortCmd : IExtensible
	{
		/// <summary>
		/// This initializer must match the DefaultValue below, because a value equal to the default
		/// is left off the wire and a reader that receives nothing falls back to this initializer.
		/// </summary>
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(Command.DATA_USER_PROTOCMD)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private DataUserParam _param = DataUserParam.ADD_BOX_ABORT_CMD;
		
		[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(DataUserParam.ADD_BOX_ABORT_CMD)]
		public DataUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		private uint _boxid = default(uint);
		
		[ProtoMember(3, IsRequired = false, Name=@"boxid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint boxid
		{
			get { return _boxid; }
			set { _boxid = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
