/*
 * Declares protobuf-net message contracts for chat, chatroom naming, a script string, reconnect
 * readiness, and team matching and invitations. Each is a plain class whose properties map to
 * numbered protobuf fields. Every top-level command carries a cmd/param pair whose field
 * initializer equals its DefaultValue, so serializing skips both fields and the reader's own
 * initializer restores them; sender and receiver must therefore agree on those defaults.
 * MatchUserInfo and the nested ProfessionCount have no such pair and hold only data fields. Each
 * class keeps an extension object, so fields it does not declare survive a decode followed by a
 * re-encode.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Cmd
{
    /// <summary>
    /// Chat payload: text in chatmsg plus voiceUrl, voiceKey and voiceTime, all optional and
    /// independent of each other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SendChatCmd")]
    public class SendChatCmd : global::ProtoBuf.IExtensible
    {
        public SendChatCmd() {}
        /// <summary>
        /// Field 1 names the command group. The initializer and the DefaultValue name the same
        /// constant, so protobuf-net skips writing it while unchanged, and a decoder that finds no
        /// field 1 keeps this initializer. If the two ever differ, a value equal to the attribute
        /// would be skipped and then decode as the initializer instead.
        /// </summary>
        private Cmd.Command _cmd = Cmd.Command.SESSION_USER_PROTOCMD;
        /// <summary>
        /// protobuf-net reads this System.ComponentModel attribute only to decide when to skip the
        /// field; the attribute never assigns the value, the field initializer does.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(Cmd.Command.SESSION_USER_PROTOCMD)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        /// <summary>
        /// Field 2 picks the sub-command within the cmd group and follows the same
        /// skip-when-default rule; only a param changed away from its initial value is written
        /// explicitly.
        /// </summary>
        private Cmd.SessionUserParam _param = Cmd.SessionUserParam.SEND_CHAT_CMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Cmd.SessionUserParam.SEND_CHAT_CMD)]
        public Cmd.SessionUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// An empty string equals the DefaultValue and is not written, so an empty message and an
        /// absent field both decode as string.Empty.
        /// </summary>
        private string _chatmsg = string.Empty;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="chatmsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string chatmsg
        {
            get { return _chatmsg; }
            set { _chatmsg = value; }
        }
        /// <summary>
        /// Same empty-string default as chatmsg; the class does not require either text field to be
        /// set.
        /// </summary>
        private string _voiceUrl = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="voiceUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string voiceUrl
        {
            get { return _voiceUrl; }
            set { _voiceUrl = value; }
        }
        /// <summary>
        /// Written as an unsigned varint: 300 takes two bytes, while values with the top bit set
        /// need ten. Zero matches the default and is skipped.
        /// </summary>
        private ulong _voiceKey;
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="voiceKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong voiceKey
        {
            get { return _voiceKey; }
            set { _voiceKey = value; }
        }
        /// <summary>
        /// A uint varint of at most five bytes; zero is skipped, so the receiver cannot tell zero
        /// from not sent.
        /// </summary>
        private uint _voiceTime;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="voiceTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint voiceTime
        {
            get { return _voiceTime; }
            set { _voiceTime = value; }
        }
        /// <summary>
        /// Holds fields read from the wire that no ProtoMember declares; it stays null until
        /// protobuf-net asks for it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation delegating to Extensible.GetExtensionObject. With
        /// createIfMissing true, that call creates the store in extensionObject through the ref.
        /// With false, it returns whatever is stored, possibly null. protobuf-net uses it to keep
        /// unknown fields on read and write them back on write.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Chat notification grouping any number of ChatInfo entries under one channel value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NotifyChatMessageCmd")]
    public class NotifyChatMessageCmd : global::ProtoBuf.IExtensible
    {
        public NotifyChatMessageCmd() {}
        private Cmd.Command _cmd = Cmd.Command.SESSION_USER_PROTOCMD;
        [global::System.ComponentModel.DefaultValue(Cmd.Command.SESSION_USER_PROTOCMD)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        /// <summary>
        /// Same pattern as SendChatCmd, but the default sub-command is NOTIFY_CHAT_MESSAGE_CMD; the
        /// cmd group is shared, so only this param value tells the two apart on the receiving side.
        /// </summary>
        private Cmd.SessionUserParam _param = Cmd.SessionUserParam.NOTIFY_CHAT_MESSAGE_CMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Cmd.SessionUserParam.NOTIFY_CHAT_MESSAGE_CMD)]
        public Cmd.SessionUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// A zero channel equals the default and is not written.
        /// </summary>
        private uint _channel;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint channel
        {
            get { return _channel; }
            set { _channel = value; }
        }
        /// <summary>
        /// Created once and exposed without a setter, so protobuf-net fills this same instance by
        /// adding to it. Merging data into an object that already holds entries therefore appends
        /// rather than replaces.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Cmd.ChatInfo> _msgs = new global::System.Collections.Generic.List<Cmd.ChatInfo>();
        /// <summary>
        /// No IsRequired or DefaultValue: an empty list writes nothing, and each ChatInfo becomes
        /// its own length-delimited field 4 record, in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name="msgs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Cmd.ChatInfo> msgs
        {
            get { return _msgs; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Carries a single chatroom string; as with the other commands, cmd and param are skipped on
    /// the wire when left at their initial values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NotifyChatroomNameCmd")]
    public class NotifyChatroomNameCmd : global::ProtoBuf.IExtensible
    {
        public NotifyChatroomNameCmd() {}
        private Cmd.Command _cmd = Cmd.Command.SESSION_USER_PROTOCMD;
        [global::System.ComponentModel.DefaultValue(Cmd.Command.SESSION_USER_PROTOCMD)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.SessionUserParam _param = Cmd.SessionUserParam.NOTIFY_CHATROOM_NAME_CMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Cmd.SessionUserParam.NOTIFY_CHATROOM_NAME_CMD)]
        public Cmd.SessionUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// An empty name is skipped, and a decoder then keeps string.Empty.
        /// </summary>
        private string _chatroom = string.Empty;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="chatroom", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string chatroom
        {
            get { return _chatroom; }
            set { _chatroom = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Carries one string in buf under the session group; the class only holds the text and does
    /// nothing with it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ScriptDoString")]
    public class ScriptDoString : global::ProtoBuf.IExtensible
    {
        public ScriptDoString() {}
        private Cmd.Command _cmd = Cmd.Command.SESSION_USER_PROTOCMD;
        [global::System.ComponentModel.DefaultValue(Cmd.Command.SESSION_USER_PROTOCMD)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.SessionUserParam _param = Cmd.SessionUserParam.SCRIPT_DO_STRING;
        [global::System.ComponentModel.DefaultValue(Cmd.SessionUserParam.SCRIPT_DO_STRING)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Cmd.SessionUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// No initializer, so buf is null until assigned.
        /// </summary>
        private string _buf;
        /// <summary>
        /// Unlike every other field here, buf is marked required and has no DefaultValue, so
        /// protobuf-net writes it even when it holds an empty string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="buf", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string buf
        {
            get { return _buf; }
            set { _buf = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reconnect notice whose only payload is the clientBeClosed enum.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ReadyForReconnectCmd")]
    public class ReadyForReconnectCmd : global::ProtoBuf.IExtensible
    {
        public ReadyForReconnectCmd() {}
        private Cmd.Command _cmd = Cmd.Command.SESSION_USER_PROTOCMD;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Cmd.Command.SESSION_USER_PROTOCMD)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.SessionUserParam _param = Cmd.SessionUserParam.READY_FOR_RECONNECT_CMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Cmd.SessionUserParam.READY_FOR_RECONNECT_CMD)]
        public Cmd.SessionUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// Starts at RECONNECT_TYPE_NONE, which is also its DefaultValue, so that value is never
        /// written and is what a reader gets when field 3 is absent. Enums travel as their
        /// underlying integer, so renumbering ReconnectType members changes what peers read.
        /// </summary>
        private Cmd.ReconnectType _clientBeClosed = Cmd.ReconnectType.RECONNECT_TYPE_NONE;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="clientBeClosed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Cmd.ReconnectType.RECONNECT_TYPE_NONE)]
        public Cmd.ReconnectType clientBeClosed
        {
            get { return _clientBeClosed; }
            set { _clientBeClosed = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    //*****************************队伍信息***********
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ReqMatchCmd")]
    public class ReqMatchCmd : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// From here on, the cmd group is TEAM_USER_PROTOCMD and param takes TeamUserParam values
        /// instead of SessionUserParam. A ReqMatchCmd left entirely at its defaults writes no
        /// declared fields and encodes to zero bytes.
        /// </summary>
        public ReqMatchCmd() {}
        private Cmd.Command _cmd = Cmd.Command.TEAM_USER_PROTOCMD;
        [global::System.ComponentModel.DefaultValue(Cmd.Command.TEAM_USER_PROTOCMD)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.TeamUserParam _param = Cmd.TeamUserParam.REQ_MATCH_CMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Cmd.TeamUserParam.REQ_MATCH_CMD)]
        public Cmd.TeamUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// Defaults to GT_SINGLE and is skipped at that value, so a request that never sets it is
        /// read as GT_SINGLE by the other side.
        /// </summary>
        private Cmd.GameType _game_type = Cmd.GameType.GT_SINGLE;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="game_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Cmd.GameType.GT_SINGLE)]
        public Cmd.GameType game_type
        {
            get { return _game_type; }
            set { _game_type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Has no payload. With cmd and param at their defaults, a serialized instance writes no
    /// declared fields at all and encodes to an empty body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="LeaveMatchCmd")]
    public class LeaveMatchCmd : global::ProtoBuf.IExtensible
    {
        public LeaveMatchCmd() {}
        private Cmd.Command _cmd = Cmd.Command.TEAM_USER_PROTOCMD;
        [global::System.ComponentModel.DefaultValue(Cmd.Command.TEAM_USER_PROTOCMD)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.TeamUserParam _param = Cmd.TeamUserParam.LEAVE_MATCH_CMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Cmd.TeamUserParam.LEAVE_MATCH_CMD)]
        public Cmd.TeamUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Player summary without a cmd/param pair; fields 1 to 10 are all optional and skipped at
    /// their zero or default values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MatchUserInfo")]
    public class MatchUserInfo : global::ProtoBuf.IExtensible
    {
        public MatchUserInfo() {}
        private ulong _charid;
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="charid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }
        private string _name = string.Empty;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// A signed int written as a plain two's-complement varint, not ZigZag: a small positive
        /// roleid takes one byte, while -1 takes ten.
        /// </summary>
        private int _roleid;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        /// <summary>
        /// Same signed encoding as roleid, so negative values are just as costly.
        /// </summary>
        private int _skin_tone;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="skin_tone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skin_tone
        {
            get { return _skin_tone; }
            set { _skin_tone = value; }
        }
        private uint _level;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Getter-only list created once; decoding appends each received costume id to it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _costumeid = new global::System.Collections.Generic.List<uint>();
        /// <summary>
        /// No IsPacked option, so each uint is written as its own field 6 varint record; three ids
        /// give three tag-value pairs.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name="costumeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> costumeid
        {
            get { return _costumeid; }
        }
        private uint _faceid;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="faceid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint faceid
        {
            get { return _faceid; }
            set { _faceid = value; }
        }
        private uint _profession;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint profession
        {
            get { return _profession; }
            set { _profession = value; }
        }
        /// <summary>
        /// Defaults to TEAM_MEMBER_NONE and is skipped at that value.
        /// </summary>
        private Cmd.TeamMemberType _member_type = Cmd.TeamMemberType.TEAM_MEMBER_NONE;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="member_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Cmd.TeamMemberType.TEAM_MEMBER_NONE)]
        public Cmd.TeamMemberType member_type
        {
            get { return _member_type; }
            set { _member_type = value; }
        }
        private uint _rank;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Match population report: overall user and team counts plus a per-profession breakdown in
    /// pro_count.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MatchUserCountCmd")]
    public class MatchUserCountCmd : global::ProtoBuf.IExtensible
    {
        public MatchUserCountCmd() {}
        private Cmd.Command _cmd = Cmd.Command.TEAM_USER_PROTOCMD;
        [global::System.ComponentModel.DefaultValue(Cmd.Command.TEAM_USER_PROTOCMD)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.TeamUserParam _param = Cmd.TeamUserParam.MATCH_USER_COUNT_CMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Cmd.TeamUserParam.MATCH_USER_COUNT_CMD)]
        public Cmd.TeamUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// Both counts are unsigned and skipped at zero, so a zero count and a missing count decode
        /// alike.
        /// </summary>
        private uint _user_count;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="user_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint user_count
        {
            get { return _user_count; }
            set { _user_count = value; }
        }
        private uint _team_count;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="team_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint team_count
        {
            get { return _team_count; }
            set { _team_count = value; }
        }
        /// <summary>
        /// Its elements are the nested ProfessionCount class. Like the other getter-only lists,
        /// decoding fills it by appending, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Cmd.MatchUserCountCmd.ProfessionCount> _pro_count = new global::System.Collections.Generic.List<Cmd.MatchUserCountCmd.ProfessionCount>();
        [global::ProtoBuf.ProtoMember(5, Name="pro_count", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Cmd.MatchUserCountCmd.ProfessionCount> pro_count
        {
            get { return _pro_count; }
        }

        /// <summary>
        /// One profession/user_count pair. It is written as an ordinary embedded message inside
        /// field 5, and its own field numbers start again at 1.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ProfessionCount")]
        public class ProfessionCount : global::ProtoBuf.IExtensible
        {
            public ProfessionCount() {}
            private uint _profession;
            [global::System.ComponentModel.DefaultValue(default(uint))]
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint profession
            {
                get { return _profession; }
                set { _profession = value; }
            }
            private uint _user_count;
            [global::System.ComponentModel.DefaultValue(default(uint))]
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="user_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public uint user_count
            {
                get { return _user_count; }
                set { _user_count = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// The outer message keeps its own unknown-field store, separate from the store in each
        /// ProfessionCount entry.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Notice with a single signed int type; zero is skipped and negative values take ten bytes on
    /// the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="MatchNoticeCmd")]
    public class MatchNoticeCmd : global::ProtoBuf.IExtensible
    {
        public MatchNoticeCmd() {}
        private Cmd.Command _cmd = Cmd.Command.TEAM_USER_PROTOCMD;
        [global::System.ComponentModel.DefaultValue(Cmd.Command.TEAM_USER_PROTOCMD)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.TeamUserParam _param = Cmd.TeamUserParam.MATCH_NOTICE_CMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Cmd.TeamUserParam.MATCH_NOTICE_CMD)]
        public Cmd.TeamUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// No enum constrains type: the class accepts and transmits any int value unchanged.
        /// </summary>
        private int _type;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Invitation carrying the target, the inviter's id and name, and the team's id, name, member
    /// type, game type and map id, all optional fields numbered 3 to 10.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="InviteJoinTeamCmd")]
    public class InviteJoinTeamCmd : global::ProtoBuf.IExtensible
    {
        public InviteJoinTeamCmd() {}
        private Cmd.Command _cmd = Cmd.Command.TEAM_USER_PROTOCMD;
        [global::System.ComponentModel.DefaultValue(Cmd.Command.TEAM_USER_PROTOCMD)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.TeamUserParam _param = Cmd.TeamUserParam.INVITE_JOIN_TEAM_CMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Cmd.TeamUserParam.INVITE_JOIN_TEAM_CMD)]
        public Cmd.TeamUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// targetid and inviter_charid are separate ulong fields, each skipped when zero, so a zero
        /// id cannot be told apart from an unset one on the receiving side.
        /// </summary>
        private ulong _targetid;
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="targetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong targetid
        {
            get { return _targetid; }
            set { _targetid = value; }
        }
        private ulong _inviter_charid;
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="inviter_charid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong inviter_charid
        {
            get { return _inviter_charid; }
            set { _inviter_charid = value; }
        }
        /// <summary>
        /// An empty inviter_name is skipped and read back as string.Empty, like team_name below.
        /// </summary>
        private string _inviter_name = string.Empty;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="inviter_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string inviter_name
        {
            get { return _inviter_name; }
            set { _inviter_name = value; }
        }
        /// <summary>
        /// team_id is a uint here, while character ids are ulong; RetInviteJoinTeamCmd uses the
        /// same uint type for its team_id.
        /// </summary>
        private uint _team_id;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
        private string _team_name = string.Empty;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="team_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string team_name
        {
            get { return _team_name; }
            set { _team_name = value; }
        }
        private Cmd.TeamMemberType _member_type = Cmd.TeamMemberType.TEAM_MEMBER_NONE;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="member_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Cmd.TeamMemberType.TEAM_MEMBER_NONE)]
        public Cmd.TeamMemberType member_type
        {
            get { return _member_type; }
            set { _member_type = value; }
        }
        /// <summary>
        /// Same GT_SINGLE default and skip rule as ReqMatchCmd.game_type.
        /// </summary>
        private Cmd.GameType _game_type = Cmd.GameType.GT_SINGLE;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="game_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Cmd.GameType.GT_SINGLE)]
        public Cmd.GameType game_type
        {
            get { return _game_type; }
            set { _game_type = value; }
        }
        /// <summary>
        /// A zero mapid is skipped and read as zero.
        /// </summary>
        private uint _mapid;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="mapid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint mapid
        {
            get { return _mapid; }
            set { _mapid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Reply to an invitation, echoing inviter_charid and team_id together with a ret value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="RetInviteJoinTeamCmd")]
    public class RetInviteJoinTeamCmd : global::ProtoBuf.IExtensible
    {
        public RetInviteJoinTeamCmd() {}
        private Cmd.Command _cmd = Cmd.Command.TEAM_USER_PROTOCMD;
        [global::System.ComponentModel.DefaultValue(Cmd.Command.TEAM_USER_PROTOCMD)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.TeamUserParam _param = Cmd.TeamUserParam.RET_INVITE_JOIN_TEAM_CMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Cmd.TeamUserParam.RET_INVITE_JOIN_TEAM_CMD)]
        public Cmd.TeamUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        private ulong _inviter_charid;
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="inviter_charid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong inviter_charid
        {
            get { return _inviter_charid; }
            set { _inviter_charid = value; }
        }
        private uint _team_id;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="team_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint team_id
        {
            get { return _team_id; }
            set { _team_id = value; }
        }
        /// <summary>
        /// ret is a bare uint with default 0; zero is skipped, so the receiver reads an absent ret
        /// as 0.
        /// </summary>
        private uint _ret;
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint ret
        {
            get { return _ret; }
            set { _ret = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Declares no target member type, only the affected character ids in charid.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ReqChangeMemberTypeCmd")]
    public class ReqChangeMemberTypeCmd : global::ProtoBuf.IExtensible
    {
        public ReqChangeMemberTypeCmd() {}
        private Cmd.Command _cmd = Cmd.Command.TEAM_USER_PROTOCMD;
        [global::System.ComponentModel.DefaultValue(Cmd.Command.TEAM_USER_PROTOCMD)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Cmd.Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }
        private Cmd.TeamUserParam _param = Cmd.TeamUserParam.REQ_CHANGE_MEMBER_TYPE_CMD;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Cmd.TeamUserParam.REQ_CHANGE_MEMBER_TYPE_CMD)]
        public Cmd.TeamUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// Repeated ulong ids, each written as its own field 3 varint. A List does not filter
        /// duplicates, so they are sent as given, in order, and decoding appends to this instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ulong> _charid = new global::System.Collections.Generic.List<ulong>();
        [global::ProtoBuf.ProtoMember(3, Name="charid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<ulong> charid
        {
            get { return _charid; }
        }

        /// <summary>
        /// Keeps undeclared fields of this request across a decode and re-encode, like every other
        /// class here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
