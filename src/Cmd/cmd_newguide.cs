/*
 * Defines protobuf-net message contracts exchanged under the TRAIN_USER_PROTOCMD command. Every
 * class carries field 1, cmd, preset to TRAIN_USER_PROTOCMD, and field 2, param, preset to its own
 * TrainUserParam value. A freshly constructed message therefore already names its kind, and only
 * field 3, where present, needs setting. Each class also implements IExtensible, keeping
 * undeclared wire fields in a lazily created extension object so they survive a read followed by a
 * rewrite.
 */
using System;
using System.ComponentModel;

namespace Cmd
{
    /// <summary>
    /// Carries chapter as its only payload, and that field is optional.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewguideNoteFinishCmd")]
    public class NewguideNoteFinishCmd : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// The initializer matches the DefaultValue attribute below, so protobuf-net leaves field 1
      /// out of the encoded bytes unless it has been changed, and a reader gets the same value back
      /// from this initializer when the field is absent.
      /// </summary>
      private global::Cmd.Command _cmd = global::Cmd.Command.TRAIN_USER_PROTOCMD;
      
      /// <summary>
      /// TwosComplement writes the enum as a plain varint of its numeric value.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(global::Cmd.Command.TRAIN_USER_PROTOCMD)]
      public global::Cmd.Command cmd
      {
        get { return _cmd; }
        set { _cmd = value; }
      }
      /// <summary>
      /// Follows the same default rule as cmd: param is written only when it differs from this
      /// preset, and the receiving side restores it from the initializer.
      /// </summary>
      private global::Cmd.TrainUserParam _param = global::Cmd.TrainUserParam.NEWGUIDE_NOTE_FINISH_CMD;
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(global::Cmd.TrainUserParam.NEWGUIDE_NOTE_FINISH_CMD)]
      public global::Cmd.TrainUserParam param
      {
        get { return _param; }
        set { _param = value; }
      }
      /// <summary>
      /// A chapter of 0 equals the default and is not written, so a receiver cannot tell an unset
      /// chapter from chapter 0.
      /// </summary>
      private uint _chapter = default(uint);
      
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint chapter
      {
        get { return _chapter; }
        set { _chapter = value; }
      }
      /// <summary>
      /// Holds fields read from the wire that this contract does not declare, and stays null until
      /// protobuf-net asks for it with createIfMissing set to true.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Explicit interface implementation, reachable only through an IExtensible reference; the
      /// helper takes the field by ref so it can create and store the extension object on the first
      /// request.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Its only payload is trainid, a required field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TrainSkillBeginCmd")]
    public class TrainSkillBeginCmd : global::ProtoBuf.IExtensible
    {
      private global::Cmd.Command _cmd = global::Cmd.Command.TRAIN_USER_PROTOCMD;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(global::Cmd.Command.TRAIN_USER_PROTOCMD)]
      public global::Cmd.Command cmd
      {
        get { return _cmd; }
        set { _cmd = value; }
      }
      private global::Cmd.TrainUserParam _param = global::Cmd.TrainUserParam.TRAINSKILL_BEGIN_CMD;
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(global::Cmd.TrainUserParam.TRAINSKILL_BEGIN_CMD)]
      public global::Cmd.TrainUserParam param
      {
        get { return _param; }
        set { _param = value; }
      }
      private uint _trainid = default(uint);
      
      /// <summary>
      /// IsRequired makes protobuf-net write trainid even when it is 0, so field 3 is always
      /// present in the encoded message.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"trainid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint trainid
      {
        get { return _trainid; }
        set { _trainid = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Has the same field layout as TrainSkillBeginCmd, so the preset param value is the only thing
    /// that distinguishes the two on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TrainSkillChangeCmd")]
    public class TrainSkillChangeCmd : global::ProtoBuf.IExtensible
    {
      private global::Cmd.Command _cmd = global::Cmd.Command.TRAIN_USER_PROTOCMD;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(global::Cmd.Command.TRAIN_USER_PROTOCMD)]
      public global::Cmd.Command cmd
      {
        get { return _cmd; }
        set { _cmd = value; }
      }
      private global::Cmd.TrainUserParam _param = global::Cmd.TrainUserParam.TRAINSKILL_CHANGE_CMD;
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(global::Cmd.TrainUserParam.TRAINSKILL_CHANGE_CMD)]
      public global::Cmd.TrainUserParam param
      {
        get { return _param; }
        set { _param = value; }
      }
      private uint _trainid = default(uint);
      
      /// <summary>
      /// Like TrainSkillBeginCmd.trainid, this field is required and is therefore written even when
      /// it is 0.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"trainid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint trainid
      {
        get { return _trainid; }
        set { _trainid = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Has no payload beyond the cmd and param pair; with both left at their presets, protobuf-net
    /// writes no fields, so the encoded body is empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TrainSkillResetPosCmd")]
    public class TrainSkillResetPosCmd : global::ProtoBuf.IExtensible
    {
      private global::Cmd.Command _cmd = global::Cmd.Command.TRAIN_USER_PROTOCMD;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(global::Cmd.Command.TRAIN_USER_PROTOCMD)]
      public global::Cmd.Command cmd
      {
        get { return _cmd; }
        set { _cmd = value; }
      }
      private global::Cmd.TrainUserParam _param = global::Cmd.TrainUserParam.TRAINSKILL_RESET_POS_CMD;
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(global::Cmd.TrainUserParam.TRAINSKILL_RESET_POS_CMD)]
      public global::Cmd.TrainUserParam param
      {
        get { return _param; }
        set { _param = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries a single required result value alongside its own preset param.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TrainSkillRetCmd")]
    public class TrainSkillRetCmd : global::ProtoBuf.IExtensible
    {
      private global::Cmd.Command _cmd = global::Cmd.Command.TRAIN_USER_PROTOCMD;
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(global::Cmd.Command.TRAIN_USER_PROTOCMD)]
      public global::Cmd.Command cmd
      {
        get { return _cmd; }
        set { _cmd = value; }
      }
      private global::Cmd.TrainUserParam _param = global::Cmd.TrainUserParam.TRAINSKILL_RET_CMD;
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(global::Cmd.TrainUserParam.TRAINSKILL_RET_CMD)]
      public global::Cmd.TrainUserParam param
      {
        get { return _param; }
        set { _param = value; }
      }
      private uint _result = default(uint);
      
      /// <summary>
      /// Because result is required, it is sent as a varint even when it is 0, unlike the optional
      /// chapter in NewguideNoteFinishCmd.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public uint result
      {
        get { return _result; }
        set { _result = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
