/*
 * Describes a protobuf-net message with cmd and param, preset to DATA_USER_PROTOCMD and
 * EQUIP_SKILL_CMD, a nested SkillItem at tag 3 and a uint equipping at tag 4.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Cmd
{
	[Serializable, ProtoContract(Name=@"EquipSkillCmd")]
	public class EquipSkillCmd : IExtensible
	{
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(Command.DATA_USER_PROTOCMD)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private DataUserParam _param = DataUserParam.EQUIP_SKILL_CMD;
		
		[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(DataUserParam.EQUIP_SKILL_CMD)]
		public DataUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		/// <summary>
		/// Null leaves tag 3 out of the message.
		/// </summary>
		private SkillItem _item = null;
		
		[ProtoMember(3, IsRequired = false, Name=@"item", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public SkillItem item
		{
			get { return _item; }
			set { _item = value; }
		}
		/// <summary>
		/// Encoded as a varint and skipped when 0, so a reader cannot tell an explicit 0 from an
		/// absent field. For example, 1 costs two bytes (key and value) and 0 costs none.
		/// </summary>
		private uint _equipping = default(uint);
		
		[ProtoMember(4, IsRequired = false, Name=@"equipping", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equipping
		{
			get { return _equipping; }
			set { _equipping = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
