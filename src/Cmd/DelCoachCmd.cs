/*
 * Describes a protobuf-net message that names one coach by ObjGuid at tag 3, after cmd and param
 * preset to DATA_USER_PROTOCMD and DEL_COACH_CMD.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Cmd
{
	[Serializable, ProtoContract(Name=@"DelCoachCmd")]
	public class DelCoachCmd : IExtensible
	{
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(Command.DATA_USER_PROTOCMD)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		/// <summary>
		/// Matches its DefaultValue, so an unchanged param costs no bytes on the wire.
		/// </summary>
		private DataUserParam _param = DataUserParam.DEL_COACH_CMD;
		
		[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(DataUserParam.DEL_COACH_CMD)]
		public DataUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		/// <summary>
		/// Null by default and then omitted from the output; a received message lacking tag 3
		/// leaves del_coach_guid null rather than an empty ObjGuid.
		/// </summary>
		private ObjGuid _del_coach_guid = null;
		
		[ProtoMember(3, IsRequired = false, Name=@"del_coach_guid", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ObjGuid del_coach_guid
		{
			get { return _del_coach_guid; }
			set { _del_coach_guid = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
