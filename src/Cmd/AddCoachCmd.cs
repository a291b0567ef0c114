/*
 * Describes a protobuf-net message that pairs the cmd/param header, preset to DATA_USER_PROTOCMD
 * and ADD_COACH_CMD, with one nested CoachData at tag 3.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Cmd
{
	[Serializable, ProtoContract(Name=@"AddCoachCmd")]
	public class AddCoachCmd : IExtensible
	{
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(Command.DATA_USER_PROTOCMD)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private DataUserParam _param = DataUserParam.ADD_COACH_CMD;
		
		[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(DataUserParam.ADD_COACH_CMD)]
		public DataUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		/// <summary>
		/// Null means the field is absent, so nothing is written for tag 3. A message read without
		/// it leaves new_coach null, and readers must check it before use.
		/// </summary>
		private CoachData _new_coach = null;
		
		[ProtoMember(3, IsRequired = false, Name=@"new_coach", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public CoachData new_coach
		{
			get { return _new_coach; }
			set { _new_coach = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
