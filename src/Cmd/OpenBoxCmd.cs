/*
 * Describes a protobuf-net message that identifies a box by ObjGuid at tag 3 with a uint open_type
 * at tag 4, after cmd and param preset to DATA_USER_PROTOCMD and OPEN_BOX_CMD.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Cmd
{
	[Serializable, ProtoContract(Name=@"OpenBoxCmd")]
	public class OpenBoxCmd : IExtensible
	{
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(Command.DATA_USER_PROTOCMD)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private DataUserParam _param = DataUserParam.OPEN_BOX_CMD;
		
		[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(DataUserParam.OPEN_BOX_CMD)]
		public DataUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		private ObjGuid _box_guid = null;
		
		[ProtoMember(3, IsRequired = false, Name=@"box_guid", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ObjGuid box_guid
		{
			get { return _box_guid; }
			set { _box_guid = value; }
		}
		/// <summary>
		/// Only non-zero values reach the wire. Since 0 is both the initializer and the
		/// DefaultValue, an omitted field and an explicit 0 decode alike.
		/// </summary>
		private uint _open_type = default(uint);
		
		[ProtoMember(4, IsRequired = false, Name=@"open_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint open_type
		{
			get { return _open_type; }
			set { _open_type = value; }
		}
		
		/// <summary>
		/// Stores fields with undeclared tags so that resending the message keeps them.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
