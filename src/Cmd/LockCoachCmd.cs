/*
 * Describes a protobuf-net message that names a coach by ObjGuid at tag 3 and carries a uint
 * locked at tag 4, after cmd and param preset to DATA_USER_PROTOCMD and LOCK_COACH_CMD.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Cmd
{
	[Serializable, ProtoContract(Name=@"LockCoachCmd")]
	public class LockCoachCmd : IExtensible
	{
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(Command.DATA_USER_PROTOCMD)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private DataUserParam _param = DataUserParam.LOCK_COACH_CMD;
		
		[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(DataUserParam.LOCK_COACH_CMD)]
		public DataUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		/// <summary>
		/// Null omits tag 3.
		/// </summary>
		private ObjGuid _lock_coach_guid = null;
		
		[ProtoMember(3, IsRequired = false, Name=@"lock_coach_guid", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ObjGuid lock_coach_guid
		{
			get { return _lock_coach_guid; }
			set { _lock_coach_guid = value; }
		}
		/// <summary>
		/// Because 0 equals the DefaultValue it is never written, so a reader sees the same message
		/// whether locked was set to 0 or never set; non-zero values go out as varints.
		/// </summary>
		private uint _locked = default(uint);
		
		[ProtoMember(4, IsRequired = false, Name=@"locked", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint locked
		{
			get { return _locked; }
			set { _locked = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
