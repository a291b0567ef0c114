/*
 * Defines the protobuf-net message contracts for user data commands: level, role, skin tone, face,
 * star count and brave score changes, package listings, and adding, deleting, updating, selling,
 * using and equipping objects. Every class begins with the same header: field 1 cmd defaults to
 * DATA_USER_PROTOCMD, and field 2 param defaults to a DataUserParam member specific to that class.
 * Each class's own payload starts at field 3. Each header default is also declared as the member's
 * DefaultValue, so an unchanged header is left off the wire and is set again on read by the field
 * initializer. The classes share no state, and each instance keeps its own buffer for fields it
 * does not recognize.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

#pragma warning disable 1591, 0612, 3021
namespace Cmd
{
    /// <summary>
    /// Carries a single level value. If cmd and param keep their defaults and level is 0,
    /// serialization produces an empty message, so a receiver cannot tell a level of 0 from a level
    /// that was never sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AddLevelUserCmd")]
    [global::System.Serializable]
    public class AddLevelUserCmd : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net builds instances through this parameterless constructor when reading. The
        /// field initializers below therefore run first, and any header field missing from the
        /// stream keeps its default.
        /// </summary>
        public AddLevelUserCmd() {}
        
        /// <summary>
        /// The initializer and the DefaultValue attribute on the property must name the same value.
        /// protobuf-net skips writing the member when it equals the declared default, and on read
        /// only the initializer puts that value back. If the two differed, an unchanged header
        /// could be read back as a different value.
        /// </summary>
        private Cmd.Command _cmd = Cmd.Command.DATA_USER_PROTOCMD;
        /// <summary>
        /// Tag 1, varint encoded. For an enum, TwosComplement writes the underlying integer as a
        /// plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.Command.DATA_USER_PROTOCMD)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        /// <summary>
        /// Second header field. Its default is a different DataUserParam member in each class of
        /// this file, while cmd stays the same in all of them.
        /// </summary>
        private Cmd.DataUserParam _param = Cmd.DataUserParam.ADD_LEVEL_USERCMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.DataUserParam.ADD_LEVEL_USERCMD)]
        public Cmd.DataUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// Unsigned varint payload at tag 3. For example, level = 300 is written as the tag byte
        /// 0x18 ((3 &lt;&lt; 3) | 0), followed by 0xAC 0x02, because 300 splits into the 7-bit
        /// groups 44 and 2. With the header at its defaults, those three bytes are the whole
        /// message. A level of 0 equals the declared default and is not written at all.
        /// </summary>
        private uint _level = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Holds fields read from the stream that this contract does not declare, so they are
        /// written out again if the same object is serialized. It stays null until protobuf-net
        /// asks for it with createIfMissing set.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so the extension buffer stays off the class's public members.
        /// Extensible.GetExtensionObject allocates the buffer into the field on the first request
        /// that passes createIfMissing = true, and otherwise may return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
    /// <summary>
    /// Has the same layout as AddLevelUserCmd, with a single roleid payload at tag 3. When both
    /// headers keep their defaults, the header is omitted, so this message and AddLevelUserCmd
    /// holding the same number serialize to identical bytes. The bytes alone do not show which of
    /// the two was sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"UpdateRoleidUsercmd")]
    [global::System.Serializable]
    public class UpdateRoleidUsercmd : global::ProtoBuf.IExtensible
    {
        public UpdateRoleidUsercmd() {}
        
        private Cmd.Command _cmd = Cmd.Command.DATA_USER_PROTOCMD;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.Command.DATA_USER_PROTOCMD)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.DataUserParam _param = Cmd.DataUserParam.UPDATE_ROLEID_USERCMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.DataUserParam.UPDATE_ROLEID_USERCMD)]
        public Cmd.DataUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// A roleid of 0 is omitted like any other default-valued uint. Non-zero values take 1 to 5
        /// varint bytes, and values of 2^28 or more take all 5.
        /// </summary>
        private uint _roleid = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
    /// <summary>
    /// Carries a single skin_tone number at tag 3 behind the shared header.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"UpdateSkinToneUsercmd")]
    [global::System.Serializable]
    public class UpdateSkinToneUsercmd : global::ProtoBuf.IExtensible
    {
        public UpdateSkinToneUsercmd() {}
        
        private Cmd.Command _cmd = Cmd.Command.DATA_USER_PROTOCMD;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.Command.DATA_USER_PROTOCMD)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.DataUserParam _param = Cmd.DataUserParam.UPDATE_SKIN_TONE_USERCMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.DataUserParam.UPDATE_SKIN_TONE_USERCMD)]
        public Cmd.DataUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// The wire format depends on tag 3, not on the C# property name. The property can be
        /// renamed without affecting encoded data as long as the tag number stays the same.
        /// </summary>
        private uint _skin_tone = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skin_tone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint skin_tone
        {
            get { return _skin_tone; }
            set { _skin_tone = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
    /// <summary>
    /// Carries a single faceid number at tag 3. The structure matches the other single-value
    /// messages above.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"UpdateFaceidUsercmd")]
    [global::System.Serializable]
    public class UpdateFaceidUsercmd : global::ProtoBuf.IExtensible
    {
        public UpdateFaceidUsercmd() {}
        
        private Cmd.Command _cmd = Cmd.Command.DATA_USER_PROTOCMD;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.Command.DATA_USER_PROTOCMD)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.DataUserParam _param = Cmd.DataUserParam.UPDATE_FACEID_USERCMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.DataUserParam.UPDATE_FACEID_USERCMD)]
        public Cmd.DataUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// The initializer and DefaultValue are both 0. A faceid of 0 is therefore absent from the
        /// stream and reads back as 0 through the initializer.
        /// </summary>
        private uint _faceid = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"faceid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint faceid
        {
            get { return _faceid; }
            set { _faceid = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
    /// <summary>
    /// Carries a single starnum value at tag 3 behind the shared header.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"UpdateStarnumCmd")]
    [global::System.Serializable]
    public class UpdateStarnumCmd : global::ProtoBuf.IExtensible
    {
        public UpdateStarnumCmd() {}
        
        private Cmd.Command _cmd = Cmd.Command.DATA_USER_PROTOCMD;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.Command.DATA_USER_PROTOCMD)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.DataUserParam _param = Cmd.DataUserParam.UPDATE_STARNUM_CMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.DataUserParam.UPDATE_STARNUM_CMD)]
        public Cmd.DataUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// For example, starnum = 5 with the header at its defaults serializes to the two bytes
        /// 0x18 0x05.
        /// </summary>
        private uint _starnum = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"starnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint starnum
        {
            get { return _starnum; }
            set { _starnum = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
    /// <summary>
    /// Carries a single brave_score value at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"UpdateBraveScoreCmd")]
    [global::System.Serializable]
    public class UpdateBraveScoreCmd : global::ProtoBuf.IExtensible
    {
        public UpdateBraveScoreCmd() {}
        
        private Cmd.Command _cmd = Cmd.Command.DATA_USER_PROTOCMD;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.Command.DATA_USER_PROTOCMD)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.DataUserParam _param = Cmd.DataUserParam.UPDATE_BRAVE_SCORE_CMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.DataUserParam.UPDATE_BRAVE_SCORE_CMD)]
        public Cmd.DataUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// brave_score is at tag 3 here. AddBraveScoreCmd and ReduceBraveScoreCmd put a field with
        /// the same name at tag 4. Code that copies between these classes must match fields by
        /// property, not by tag number.
        /// </summary>
        private uint _brave_score = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"brave_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint brave_score
        {
            get { return _brave_score; }
            set { _brave_score = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
    /// <summary>
    /// Carries two independent unsigned counters: add_brave_score at tag 3 and brave_score at tag
    /// 4. Either, both or neither may be present on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AddBraveScoreCmd")]
    [global::System.Serializable]
    public class AddBraveScoreCmd : global::ProtoBuf.IExtensible
    {
        public AddBraveScoreCmd() {}
        
        private Cmd.Command _cmd = Cmd.Command.DATA_USER_PROTOCMD;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.Command.DATA_USER_PROTOCMD)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.DataUserParam _param = Cmd.DataUserParam.ADD_BRAVE_SCORE_CMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.DataUserParam.ADD_BRAVE_SCORE_CMD)]
        public Cmd.DataUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// This counter is written only when it is non-zero. For example, add_brave_score = 10 with
        /// brave_score = 0 encodes as 0x18 0x0A and nothing else.
        /// </summary>
        private uint _add_brave_score = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"add_brave_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint add_brave_score
        {
            get { return _add_brave_score; }
            set { _add_brave_score = value; }
        }
        /// <summary>
        /// Tag 4 uses the key byte 0x20 ((4 &lt;&lt; 3) | 0). A brave_score of 0 is dropped, so the
        /// receiver reads the initializer's 0.
        /// </summary>
        private uint _brave_score = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"brave_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint brave_score
        {
            get { return _brave_score; }
            set { _brave_score = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
    /// <summary>
    /// Uses the same payload layout as AddBraveScoreCmd: the change amount at tag 3 and brave_score
    /// at tag 4. Only the param default differs.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ReduceBraveScoreCmd")]
    [global::System.Serializable]
    public class ReduceBraveScoreCmd : global::ProtoBuf.IExtensible
    {
        public ReduceBraveScoreCmd() {}
        
        private Cmd.Command _cmd = Cmd.Command.DATA_USER_PROTOCMD;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.Command.DATA_USER_PROTOCMD)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.DataUserParam _param = Cmd.DataUserParam.REDUCE_BRAVE_SCORE_CMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.DataUserParam.REDUCE_BRAVE_SCORE_CMD)]
        public Cmd.DataUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// An unsigned varint at tag 3. A value of 0 is not written, and reads back as 0 through
        /// the initializer.
        /// </summary>
        private uint _reduce_brave_score = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reduce_brave_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint reduce_brave_score
        {
            get { return _reduce_brave_score; }
            set { _reduce_brave_score = value; }
        }
        /// <summary>
        /// Shares tag 4 and the name brave_score with AddBraveScoreCmd. The two classes differ only
        /// in the param header and the name of the tag 3 field.
        /// </summary>
        private uint _brave_score = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"brave_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint brave_score
        {
            get { return _brave_score; }
            set { _brave_score = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
    /// <summary>
    /// Carries a repeated list of PackageData entries after the shared header.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PackageListDataUserCmd")]
    [global::System.Serializable]
    public class PackageListDataUserCmd : global::ProtoBuf.IExtensible
    {
        public PackageListDataUserCmd() {}
        
        private Cmd.Command _cmd = Cmd.Command.DATA_USER_PROTOCMD;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.Command.DATA_USER_PROTOCMD)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.DataUserParam _param = Cmd.DataUserParam.PACKAGE_LIST_USERCMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.DataUserParam.PACKAGE_LIST_USERCMD)]
        public Cmd.DataUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// This read-only list is created with the object. When reading, protobuf-net appends each
        /// decoded PackageData to this existing instance. Merging a stream into an object that
        /// already holds entries therefore keeps the old ones. Each element is written as its own
        /// length-delimited record at tag 3, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Cmd.PackageData> _pack = new global::System.Collections.Generic.List<Cmd.PackageData>();
        [global::ProtoBuf.ProtoMember(3, Name=@"pack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Cmd.PackageData> pack
        {
            get { return _pack; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
    /// <summary>
    /// Carries a required pack_type, followed by up to three optional object parts: item, costume
    /// and skin.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"AddObjDataUserCmd")]
    [global::System.Serializable]
    public class AddObjDataUserCmd : global::ProtoBuf.IExtensible
    {
        public AddObjDataUserCmd() {}
        
        private Cmd.Command _cmd = Cmd.Command.DATA_USER_PROTOCMD;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.Command.DATA_USER_PROTOCMD)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.DataUserParam _param = Cmd.DataUserParam.ADD_OBJ_USERCMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.DataUserParam.ADD_OBJ_USERCMD)]
        public Cmd.DataUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// This field has no initializer and is marked IsRequired = true. It starts at the enum's
        /// zero value and, unlike the optional fields, is written on every serialization, even when
        /// zero.
        /// </summary>
        private Cmd.PackageType _pack_type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pack_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Cmd.PackageType pack_type
        {
            get { return _pack_type; }
            set { _pack_type = value; }
        }
        /// <summary>
        /// item, costume and skin are independent optional sub-messages at tags 4, 5 and 6. Each is
        /// written as a length-delimited record only when it is non-null. The contract allows any
        /// combination of the three, including none.
        /// </summary>
        private Cmd.ItemData _item = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Cmd.ItemData item
        {
            get { return _item; }
            set { _item = value; }
        }
        private Cmd.CostumeData _costume = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"costume", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Cmd.CostumeData costume
        {
            get { return _costume; }
            set { _costume = value; }
        }
        private Cmd.SkinData _skin = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Cmd.SkinData skin
        {
            get { return _skin; }
            set { _skin = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
    /// <summary>
    /// Carries a required pack_type and a required guid sub-message after the shared header.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DelObjDataUserCmd")]
    [global::System.Serializable]
    public class DelObjDataUserCmd : global::ProtoBuf.IExtensible
    {
        public DelObjDataUserCmd() {}
        
        private Cmd.Command _cmd = Cmd.Command.DATA_USER_PROTOCMD;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.Command.DATA_USER_PROTOCMD)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.DataUserParam _param = Cmd.DataUserParam.DEL_OBJ_USERCMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.DataUserParam.DEL_OBJ_USERCMD)]
        public Cmd.DataUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        private Cmd.PackageType _pack_type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pack_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Cmd.PackageType pack_type
        {
            get { return _pack_type; }
            set { _pack_type = value; }
        }
        /// <summary>
        /// Starts null with no declared default and is marked required. This differs from the
        /// nullable object parts of AddObjDataUserCmd.
        /// </summary>
        private Cmd.ObjGuid _guid;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Cmd.ObjGuid guid
        {
            get { return _guid; }
            set { _guid = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
    /// <summary>
    /// Has the same shape as AddObjDataUserCmd: a required pack_type and optional item, costume and
    /// skin parts. Only the param default separates the two on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"UpdateObjDataUserCmd")]
    [global::System.Serializable]
    public class UpdateObjDataUserCmd : global::ProtoBuf.IExtensible
    {
        public UpdateObjDataUserCmd() {}
        
        private Cmd.Command _cmd = Cmd.Command.DATA_USER_PROTOCMD;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.Command.DATA_USER_PROTOCMD)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.DataUserParam _param = Cmd.DataUserParam.UPDATE_OBJ_USERCMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.DataUserParam.UPDATE_OBJ_USERCMD)]
        public Cmd.DataUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        private Cmd.PackageType _pack_type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pack_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Cmd.PackageType pack_type
        {
            get { return _pack_type; }
            set { _pack_type = value; }
        }
        /// <summary>
        /// A null item is not written. On read, an absent tag 4 leaves this field at the null set
        /// by its initializer.
        /// </summary>
        private Cmd.ItemData _item = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Cmd.ItemData item
        {
            get { return _item; }
            set { _item = value; }
        }
        private Cmd.CostumeData _costume = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"costume", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Cmd.CostumeData costume
        {
            get { return _costume; }
            set { _costume = value; }
        }
        private Cmd.SkinData _skin = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Cmd.SkinData skin
        {
            get { return _skin; }
            set { _skin = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
    /// <summary>
    /// Carries a required pack_type and guid at tags 3 and 4, and an optional saleNum count at tag
    /// 5.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SaleObjDataUserCmd")]
    [global::System.Serializable]
    public class SaleObjDataUserCmd : global::ProtoBuf.IExtensible
    {
        public SaleObjDataUserCmd() {}
        
        private Cmd.Command _cmd = Cmd.Command.DATA_USER_PROTOCMD;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.Command.DATA_USER_PROTOCMD)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.DataUserParam _param = Cmd.DataUserParam.SALE_OBJ_USERCMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.DataUserParam.SALE_OBJ_USERCMD)]
        public Cmd.DataUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        private Cmd.PackageType _pack_type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pack_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Cmd.PackageType pack_type
        {
            get { return _pack_type; }
            set { _pack_type = value; }
        }
        private Cmd.ObjGuid _guid;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Cmd.ObjGuid guid
        {
            get { return _guid; }
            set { _guid = value; }
        }
        /// <summary>
        /// For example, saleNum = 3 is written as the key byte 0x28 ((5 &lt;&lt; 3) | 0) followed
        /// by 0x03. A saleNum of 0 is not written.
        /// </summary>
        private uint _saleNum = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"saleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint saleNum
        {
            get { return _saleNum; }
            set { _saleNum = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
    /// <summary>
    /// Carries no pack_type. The required guid moves up to tag 3, and an optional useNum count sits
    /// at tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"UseObjDataUserCmd")]
    [global::System.Serializable]
    public class UseObjDataUserCmd : global::ProtoBuf.IExtensible
    {
        public UseObjDataUserCmd() {}
        
        private Cmd.Command _cmd = Cmd.Command.DATA_USER_PROTOCMD;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.Command.DATA_USER_PROTOCMD)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.DataUserParam _param = Cmd.DataUserParam.USE_OBJ_USERCMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.DataUserParam.USE_OBJ_USERCMD)]
        public Cmd.DataUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// guid is at tag 3 here but at tag 4 in DelObjDataUserCmd and SaleObjDataUserCmd, so the
        /// same tag means different fields across these classes.
        /// </summary>
        private Cmd.ObjGuid _guid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Cmd.ObjGuid guid
        {
            get { return _guid; }
            set { _guid = value; }
        }
        /// <summary>
        /// For example, useNum = 2 encodes as 0x20 0x02. A useNum of 0 is omitted and reads back as
        /// 0.
        /// </summary>
        private uint _useNum = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"useNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint useNum
        {
            get { return _useNum; }
            set { _useNum = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
    /// <summary>
    /// Carries two repeated lists of ObjGuid after the shared header: takeoff at tag 3 and puton at
    /// tag 4. If both lists are empty and the header keeps its defaults, the message serializes to
    /// no bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PutonCostumeUserCmd")]
    [global::System.Serializable]
    public class PutonCostumeUserCmd : global::ProtoBuf.IExtensible
    {
        public PutonCostumeUserCmd() {}
        
        private Cmd.Command _cmd = Cmd.Command.DATA_USER_PROTOCMD;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.Command.DATA_USER_PROTOCMD)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.DataUserParam _param = Cmd.DataUserParam.PUTON_COSTUME_USERCMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(Cmd.DataUserParam.PUTON_COSTUME_USERCMD)]
        public Cmd.DataUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// A read-only list that protobuf-net fills in place when reading. Elements are written in
        /// list order, one length-delimited record each. Duplicate entries are kept as they are.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Cmd.ObjGuid> _takeoff = new global::System.Collections.Generic.List<Cmd.ObjGuid>();
        [global::ProtoBuf.ProtoMember(3, Name=@"takeoff", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Cmd.ObjGuid> takeoff
        {
            get { return _takeoff; }
        }
        
        /// <summary>
        /// Filled and written the same way as takeoff, but under tag 4. Nothing in this class links
        /// the two lists, so they may hold different counts or the same guid.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Cmd.ObjGuid> _puton = new global::System.Collections.Generic.List<Cmd.ObjGuid>();
        [global::ProtoBuf.ProtoMember(4, Name=@"puton", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Cmd.ObjGuid> puton
        {
            get { return _puton; }
        }
        /// <summary>
        /// Like the other classes, each instance keeps its own unknown-field buffer. Fields read
        /// into one message are not shared with any other.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    }
    
}
#pragma warning restore 1591, 0612, 3021
