/*
 * Describes a protobuf-net message that pairs one CoachData at tag 3 with a repeated list of
 * ObjGuid at tag 4, after cmd and param preset to DATA_USER_PROTOCMD and PROMOTE_COACH_CMD.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace Cmd
{
	[Serializable, ProtoContract(Name=@"PromoteCoachCmd")]
	public class PromoteCoachCmd : IExtensible
	{
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(Command.DATA_USER_PROTOCMD)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private DataUserParam _param = DataUserParam.PROMOTE_COACH_CMD;
		
		[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(DataUserParam.PROMOTE_COACH_CMD)]
		public DataUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		private CoachData _promote_coach = null;
		
		[ProtoMember(3, IsRequired = false, Name=@"promote_coach", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public CoachData promote_coach
		{
			get { return _promote_coach; }
			set { _promote_coach = value; }
		}
		/// <summary>
		/// The list is read-only and pre-created, so callers add to it directly and deserialization
		/// fills it in place. Each ObjGuid is written as a separate tag 4 entry in list order, and
		/// an empty list writes nothing.
		/// </summary>
		private readonly List<ObjGuid> _consume_ids = new List<ObjGuid>();
		
		[ProtoMember(4, Name=@"consume_ids", DataFormat = DataFormat.Default)]
		public List<ObjGuid> consume_ids
		{
			get { return _consume_ids; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
