/*
 * A protobuf-net message made only of the cmd and param header, defaulting to SCENE_USER_PROTOCMD
 * and REQ_SCORE_24S_LEFTTIME_SCENESTATE_CMD. Because both initializers equal their
 * DefaultValueAttribute, an instance left unchanged serializes to zero bytes, and decoding zero
 * bytes gives the same two values back.
 */
using System;
using ProtoBuf;

namespace Cmd
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqScore24SLefttimeScenestateCmd")]
	public class ReqScore24SLefttimeScenestateCmd : global::ProtoBuf.IExtensible
	{
		private global::Cmd.Command _cmd = global::Cmd.Command.SCENE_USER_PROTOCMD;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.Command.SCENE_USER_PROTOCMD)]
		public global::Cmd.Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}
		/// <summary>
		/// Only a param changed away from REQ_SCORE_24S_LEFTTIME_SCENESTATE_CMD is written, as tag
		/// 2.
		/// </summary>
		private global::Cmd.SceneUserParam _param = global::Cmd.SceneUserParam.REQ_SCORE_24S_LEFTTIME_SCENESTATE_CMD;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(global::Cmd.SceneUserParam.REQ_SCORE_24S_LEFTTIME_SCENESTATE_CMD)]
		public global::Cmd.SceneUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
