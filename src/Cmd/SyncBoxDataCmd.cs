/*
 * Describes a protobuf-net message carrying a repeated list of BoxData at tag 3, after cmd and
 * param preset to DATA_USER_PROTOCMD and SYNC_BOX_DATA_CMD.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace Cmd
{
	[Serializable, ProtoContract(Name=@"SyncBoxDataCmd")]
	public class SyncBoxDataCmd : IExtensible
	{
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		[ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(Command.DATA_USER_PROTOCMD)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		private DataUserParam _param = DataUserParam.SYNC_BOX_DATA_CMD;
		
		[ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(DataUserParam.SYNC_BOX_DATA_CMD)]
		public DataUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		/// <summary>
		/// The list has no setter, so deserialization appends into it, and merging into an existing
		/// instance adds entries after those already present. Each BoxData is written as its own
		/// tag 3 entry.
		/// </summary>
		private readonly List<BoxData> _datas = new List<BoxData>();
		
		[ProtoMember(3, Name=@"datas", DataFormat = DataFormat.Default)]
		public List<BoxData> datas
		{
			get { return _datas; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
