/*
 * Describes a protobuf-net message with cmd and param, preset to DATA_USER_PROTOCMD and
 * REDUCE_SKILL_CHIP_CMD, followed by one SkillChipItem at tag 3.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Cmd
{
	[Serializable, ProtoContract(Name=@"ReduceSkillChipCmd")]
	public class ReduceSkillChipCmd : IExtensible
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
		/// Equal to its DefaultValue, so it is sent only if changed.
		/// </summary>
		private DataUserParam _param = DataUserParam.REDUCE_SKILL_CHIP_CMD;
		
		[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(DataUserParam.REDUCE_SKILL_CHIP_CMD)]
		public DataUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		/// <summary>
		/// When null, tag 3 is left out, and a received message without it leaves chipitem null;
		/// when set, it is written as a length-delimited nested message.
		/// </summary>
		private SkillChipItem _chipitem = null;
		
		[ProtoMember(3, IsRequired = false, Name=@"chipitem", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public SkillChipItem chipitem
		{
			get { return _chipitem; }
			set { _chipitem = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
