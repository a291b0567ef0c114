/*
 * Describes a protobuf-net message carrying a uint expand_times at tag 3 after cmd and param,
 * preset to DATA_USER_PROTOCMD and EXPAND_COACH_ROOM_CMD.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace Cmd
{
	[Serializable, ProtoContract(Name=@"ExpandCoachRoomCmd")]
	public class ExpandCoachRoomCmd : IExtensible
	{
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(Command.DATA_USER_PROTOCMD)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private DataUserParam _param = DataUserParam.EXPAND_COACH_ROOM_CMD;
		
		[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(DataUserParam.EXPAND_COACH_ROOM_CMD)]
		public DataUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		/// <summary>
		/// Written as an unsigned varint: 3 takes one byte and 300 takes two (0xAC 0x02). The
		/// default 0 is not written, so an absent field reads back as 0.
		/// </summary>
		private uint _expand_times = default(uint);
		
		[ProtoMember(3, IsRequired = false, Name=@"expand_times", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint expand_times
		{
			get { return _expand_times; }
			set { _expand_times = value; }
		}
		
		/// <summary>
		/// Retains unrecognized fields across a read and a later write.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
