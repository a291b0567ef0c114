/*
 * Describes a protobuf-net message holding a uint boxid and a repeated list of RewardData after
 * the cmd/param header, preset to DATA_USER_PROTOCMD and BOX_REWARD_INFO_CMD.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace Cmd
{
	[Serializable, ProtoContract(Name=@"BoxRewardInfoCmd")]
	public class BoxRewardInfoCmd : IExtensible
	{
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(Command.DATA_USER_PROTOCMD)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private DataUserParam _param = DataUserParam.BOX_REWARD_INFO_CMD;
		
		[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(DataUserParam.BOX_REWARD_INFO_CMD)]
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
		/// <summary>
		/// The list is created once and exposed without a setter, so deserialization appends each
		/// tag 4 element into it. Each entry is written as its own tag 4 record in list order, and
		/// an empty list writes nothing.
		/// </summary>
		private readonly List<RewardData> _datas = new List<RewardData>();
		
		[ProtoMember(4, Name=@"datas", DataFormat = DataFormat.Default)]
		public List<RewardData> datas
		{
			get { return _datas; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
