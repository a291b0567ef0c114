/*
 * Defines protobuf-net message contracts for scene-user commands. Each top-level message pairs a
 * cmd field preset to SCENE_USER_PROTOCMD with a param field preset to its own SceneUserParam
 * value, and then adds payload fields. PosStateInfo and JumpBallPos are not commands themselves;
 * they are element types repeated inside ForceChangeUserPos and ForceChangeToJumpBallPosCmd. The
 * ProtoMember tag numbers decide how fields are written and read, and the classes hold no logic
 * beyond property storage. Each class keeps an IExtensible slot, so fields it does not declare are
 * kept when a message is read and written back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Cmd
{
	/// <summary>
	/// Score message with a scorer value, a repeated list of StructTeamScore entries, a shot result
	/// effect and an assist value. Optional fields that equal their DefaultValue are left out of
	/// the output. A message that only fills infos therefore encodes just the tag 4 entries.
	/// </summary>
	[Serializable, ProtoContract(Name="TeamScoreInfoCmd")]
	public class TeamScoreInfoCmd : IExtensible
	{
		/// <summary>
		/// This initializer matches the DefaultValue on cmd, so an unchanged cmd is not written. A
		/// reader that builds a new instance gets the same value back from this initializer. If the
		/// initializer and the attribute ever differ, the value the sender meant and the value the
		/// receiver restores will disagree.
		/// </summary>
		private Command _cmd = Command.SCENE_USER_PROTOCMD;
		
		private SceneUserParam _param = SceneUserParam.TEAM_SCORE_INFO_CMD;
		
		/// <summary>
		/// Has no initializer, so it starts at 0, which matches the (UInt64)0 default on scorer; a
		/// scorer of 0 is never written.
		/// </summary>
		private ulong _scorer;
		
        /// <summary>
        /// Created up front and never replaced, so infos is never null. Because infos has no
        /// setter, deserialization adds decoded entries to this same list. Merging a second payload
        /// into an existing instance appends to it rather than replacing it.
        /// </summary>
        private readonly List<StructTeamScore> _infos = new List<StructTeamScore>();
		
		private ShootResultEffect _resultEffect = ShootResultEffect.SHOOT_RESULT_NONE;
		
		private ulong _assist = (ulong)0;
	
		/// <summary>
		/// Stays null until the IExtensible accessor is called with createIfMissing true. It then
		/// holds the fields this contract does not declare.
		/// </summary>
		private IExtension extensionObject;
		
		/// <summary>
		/// The numbers 1 to 6 in these ProtoMember attributes identify the fields on the wire.
		/// Renaming a property is harmless, but changing a number breaks decoding against peers
		/// that still use the old one.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(Command.SCENE_USER_PROTOCMD), ProtoMember(1, IsRequired = false, Name="cmd", DataFormat = DataFormat.TwosComplement)]
		public Command cmd
		{
			get { return _cmd; }
			set { _cmd = value; }
		}

		[global::System.ComponentModel.DefaultValueAttribute(SceneUserParam.TEAM_SCORE_INFO_CMD), ProtoMember(2, IsRequired = false, Name="param", DataFormat = DataFormat.TwosComplement)]
		public SceneUserParam param
		{
			get { return _param; }
			set { _param = value; }
		}

		/// <summary>
		/// DataFormat.TwosComplement on a ulong gives a plain varint behind a one-byte tag of (3
		/// &lt;&lt; 3) | 0 = 0x18. For example, scorer 300 encodes as 0x18 0xAC 0x02, because the
		/// low seven bits 0x2C gain the continuation bit and the remaining bits give 0x02.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute((UInt64)(0)), ProtoMember(3, IsRequired = false, Name="scorer", DataFormat = DataFormat.TwosComplement)]
		public ulong scorer
		{
			get { return _scorer; }
			set { _scorer = value; }
		}

		/// <summary>
		/// Has no DefaultValue and no IsRequired. Each element is written as its own
		/// length-delimited field 4 record, so an empty list adds no bytes at all.
		/// </summary>
		[ProtoMember(4, Name="infos", DataFormat = DataFormat.Default)]
		public List<StructTeamScore> infos
		{
			get { return _infos; }
		}

		/// <summary>
		/// Enums are written as their integer value. SHOOT_RESULT_NONE is the default and is
		/// omitted, so a receiver cannot tell it apart from a missing field.
		/// </summary>
		[global::System.ComponentModel.DefaultValueAttribute(ShootResultEffect.SHOOT_RESULT_NONE), ProtoMember(5, IsRequired = false, Name="resultEffect", DataFormat = DataFormat.TwosComplement)]
		public ShootResultEffect resultEffect
		{
			get { return _resultEffect; }
			set { _resultEffect = value; }
		}

		[global::System.ComponentModel.DefaultValueAttribute((UInt64)(0)), ProtoMember(6, IsRequired = false, Name="assist", DataFormat = DataFormat.TwosComplement)]
		public ulong assist
		{
			get { return _assist; }
			set { _assist = value; }
		}

		/// <summary>
		/// Explicit interface implementation, reachable only through an IExtensible reference. It
		/// hands the extensionObject field by ref to protobuf-net's Extensible helper, which
		/// creates the storage on demand when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    /// <summary>
    /// Element type for ForceChangeUserPos. Both members are required, so each entry carries charid
    /// and posindex even when they are zero. This differs from the optional fields in the command
    /// classes.
    /// </summary>
    [Serializable, ProtoContract(Name = "PosStateInfo")]
    public class PosStateInfo : IExtensible
    {
        #region fields
        private ulong _charid;

        /// <summary>
        /// Has no initializer, so it holds the PBPosIndex value whose number is 0 until a value is
        /// assigned.
        /// </summary>
        private PBPosIndex _posindex;

        private IExtension extensionObject;
        #endregion

        #region methods
        /// <summary>
        /// IsRequired is true and there is no DefaultValue, so a charid of 0 is still written with
        /// tag 1.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "charid", DataFormat = DataFormat.TwosComplement)]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "posindex", DataFormat = DataFormat.TwosComplement)]
        public PBPosIndex posindex
        {
            get { return _posindex; }
            set { _posindex = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

    /// <summary>
    /// Command that carries any number of PosStateInfo entries under tag 3, each as a nested
    /// message. cmd and param behave as in the other commands: they are left out while they keep
    /// their preset values.
    /// </summary>
    [Serializable, ProtoContract(Name = "ForceChangeUserPos")]
    public class ForceChangeUserPos : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        private SceneUserParam _param = SceneUserParam.FORCE_CHANGE_USER_POS;

        /// <summary>
        /// Getter-only and created in the initializer, so deserialization fills this list instead
        /// of replacing it. Callers add entries with infos.Add before serializing.
        /// </summary>
        private readonly List<PosStateInfo> _infos = new List<PosStateInfo>();

        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(SceneUserParam.FORCE_CHANGE_USER_POS)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }

        [ProtoMember(3, Name = "infos", DataFormat = DataFormat.Default)]
        public List<PosStateInfo> infos
        {
            get { return _infos; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Scene state switch. It pairs a required state with optional leftTime, movieType and
    /// total_last_time values.
    /// </summary>
    [Serializable, ProtoContract(Name = "SwitchSceneState")]
    public class SwitchSceneState : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        private SceneUserParam _param = SceneUserParam.SWITCH_SCENE_STATE;

        private PBSceneState _state = PBSceneState.PBSCENE_STATE_NONE;

        /// <summary>
        /// leftTime, movieType and total_last_time each default to 0 and are omitted at 0. On
        /// receipt, an unsent value and an explicit 0 look the same.
        /// </summary>
        private ulong _leftTime = (ulong)0;

        private uint _movieType = (uint)0;

        private uint _total_last_time = (uint)0;

        private IExtension extensionObject;
        /// <summary>
        /// As in every class here, both the DefaultValue and the initializer preset cmd, so cmd is
        /// only written when it has been changed.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(SceneUserParam.SWITCH_SCENE_STATE)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }

        /// <summary>
        /// Unlike the other enums here, state is required, so it is written even when it is
        /// PBSCENE_STATE_NONE. A receiver always sees the value that was set.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = "state", DataFormat = DataFormat.TwosComplement)]
        public PBSceneState state
        {
            get { return _state; }
            set { _state = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "leftTime", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute((UInt64)(0))]
        public ulong leftTime
        {
            get { return _leftTime; }
            set { _leftTime = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = "movieType", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute((uint)(0))]
        public uint movieType
        {
            get { return _movieType; }
            set { _movieType = value; }
        }

        /// <summary>
        /// The field name keeps its underscores because the Name in ProtoMember is the contract
        /// name. Only tag 6 matters for binary decoding.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = "total_last_time", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute((uint)(0))]
        public uint total_last_time
        {
            get { return _total_last_time; }
            set { _total_last_time = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Element type for ForceChangeToJumpBallPosCmd. It pairs a required charid and a required
    /// nested MsgPos with an optional fRotate.
    /// </summary>
    [Serializable, ProtoContract(Name = "JumpBallPos")]
    public class JumpBallPos : IExtensible
    {
        #region fields
        private ulong _charid;

        /// <summary>
        /// Has no initializer, so pos is null until it is assigned. The pos member is marked
        /// required, so each entry is expected to carry one.
        /// </summary>
        private MsgPos _pos;

        /// <summary>
        /// An int with TwosComplement is written as a sign-extended varint. A negative fRotate such
        /// as -1 therefore takes ten bytes, while 0 is left out entirely.
        /// </summary>
        private int _fRotate = (int)0;

        private IExtension extensionObject;
        #endregion

        #region methods
        [ProtoMember(1, IsRequired = true, Name = "charid", DataFormat = DataFormat.TwosComplement)]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "pos", DataFormat = DataFormat.Default)]
        public MsgPos pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "fRotate", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute((int)(0))]
        public int fRotate
        {
            get { return _fRotate; }
            set { _fRotate = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    
    /// <summary>
    /// Command that carries a list of JumpBallPos entries under tag 3, with the same list and
    /// default rules as ForceChangeUserPos.
    /// </summary>
    [Serializable, ProtoContract(Name = "ForceChangeToJumpBallPosCmd")]
    public class ForceChangeToJumpBallPosCmd : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        private SceneUserParam _param = SceneUserParam.FORCE_CHANGE_TO_JUMPBALL_POS;

        /// <summary>
        /// Deserialization appends decoded JumpBallPos entries here. Reusing an instance for a
        /// second read keeps the earlier entries.
        /// </summary>
        private readonly List<JumpBallPos> _infos = new List<JumpBallPos>();

        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(SceneUserParam.FORCE_CHANGE_TO_JUMPBALL_POS)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }

        [ProtoMember(3, Name = "infos", DataFormat = DataFormat.Default)]
        public List<JumpBallPos> infos
        {
            get { return _infos; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a single int totalNum next to cmd and param. Like fRotate it is a TwosComplement
    /// int, so negative values cost ten bytes and 0 is omitted.
    /// </summary>
    [Serializable, ProtoContract(Name = "LaunchGiveUpCmd")]
    public class LaunchGiveUpCmd : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        private SceneUserParam _param = SceneUserParam.LAUNCH_GIVE_UP_CMD;

        private int _totalNum = (int)0;

        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(SceneUserParam.LAUNCH_GIVE_UP_CMD)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "totalNum", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute((int)(0))]
        public int totalNum
        {
            get { return _totalNum; }
            set { _totalNum = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only charid as payload. With charid left at 0 and cmd and param unchanged, the
    /// serialized message has no fields at all.
    /// </summary>
    [Serializable, ProtoContract(Name = "UserLaunchGiveUpCmd")]
    public class UserLaunchGiveUpCmd : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        private SceneUserParam _param = SceneUserParam.USER_LAUNCH_GIVE_UP_CMD;

        private ulong _charid = (ulong)0;

        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(SceneUserParam.USER_LAUNCH_GIVE_UP_CMD)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "charid", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute((UInt64)(0))]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a charid with is_giveup. is_giveup is a uint rather than a bool, so any non-zero
    /// number is carried exactly as set, and 0 is omitted.
    /// </summary>
    [Serializable, ProtoContract(Name = "ReqGiveUpCmd")]
    public class ReqGiveUpCmd : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        private SceneUserParam _param = SceneUserParam.REQ_GIVE_UP_CMD;

        private ulong _charid = (ulong)0;

        /// <summary>
        /// Tag 4 here has the same number and type as is_giveup in RetGiveUpCmd.
        /// </summary>
        private uint _is_giveup = (uint)0;

        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(SceneUserParam.REQ_GIVE_UP_CMD)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "charid", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute((UInt64)(0))]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "is_giveup", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute((uint)(0))]
        public uint is_giveup
        {
            get { return _is_giveup; }
            set { _is_giveup = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses the same tags 3 and 4 as ReqGiveUpCmd and adds total at 5 and cur at 6. For example,
    /// charid 7, is_giveup 1, total 5 and cur 3 encode as 18 07 20 01 28 05 30 03: each field is a
    /// one-byte tag followed by a one-byte varint.
    /// </summary>
    [Serializable, ProtoContract(Name = "RetGiveUpCmd")]
    public class RetGiveUpCmd : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        private SceneUserParam _param = SceneUserParam.RET_GIVE_UP_CMD;

        private ulong _charid = (ulong)0;

        private uint _is_giveup = (uint)0;

        /// <summary>
        /// total and cur default to 0 and are written only when they are non-zero.
        /// </summary>
        private uint _total = (uint)0;

        private uint _cur = (uint)0;

        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(SceneUserParam.RET_GIVE_UP_CMD)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "charid", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute((UInt64)(0))]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "is_giveup", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute((uint)(0))]
        public uint is_giveup
        {
            get { return _is_giveup; }
            set { _is_giveup = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = "total", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute((uint)(0))]
        public uint total
        {
            get { return _total; }
            set { _total = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = "cur", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute((uint)(0))]
        public uint cur
        {
            get { return _cur; }
            set { _cur = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has total and cur but at tags 3 and 4, not 5 and 6 as in RetGiveUpCmd. Fields are matched by
    /// number, so these payloads cannot be decoded as one another even though the names match.
    /// </summary>
    [Serializable, ProtoContract(Name = "SysRetGiveUpCmd")]
    public class SysRetGiveUpCmd : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        private SceneUserParam _param = SceneUserParam.SYS_RET_GIVE_UP_CMD;

        private uint _total = (uint)0;

        private uint _cur = (uint)0;

        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(SceneUserParam.SYS_RET_GIVE_UP_CMD)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "total", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute((uint)(0))]
        public uint total
        {
            get { return _total; }
            set { _total = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "cur", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute((uint)(0))]
        public uint cur
        {
            get { return _cur; }
            set { _cur = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Sends a charid together with a TeamMemberType held in the property named host.
    /// TEAM_MEMBER_NONE is the default and is left out of the output.
    /// </summary>
    [Serializable, ProtoContract(Name = "SetTeamMemberTypeCmd")]
    public class SetTeamMemberTypeCmd : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        private SceneUserParam _param = SceneUserParam.SET_TEAM_MEMBER_TYPE_CMD;

        private ulong _charid = (ulong)0;

        /// <summary>
        /// Starts at TEAM_MEMBER_NONE, which matches the DefaultValue on host, so only other member
        /// types reach the wire.
        /// </summary>
        private TeamMemberType _host = TeamMemberType.TEAM_MEMBER_NONE;

        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(SceneUserParam.SET_TEAM_MEMBER_TYPE_CMD)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "charid", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute((UInt64)(0))]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "host", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(TeamMemberType.TEAM_MEMBER_NONE)]
        public TeamMemberType host
        {
            get { return _host; }
            set { _host = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a single ExchangeTR state. Unlike SwitchSceneState.state, this state is optional, so
    /// EXCHANGE_TR_NONE is not written and the receiver restores it from the initializer.
    /// </summary>
    [Serializable, ProtoContract(Name = "ExchangeTipOffRebound")]
    public class ExchangeTipOffRebound : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        private SceneUserParam _param = SceneUserParam.EXCHANGE_TIP_OFF_REBOUND;

        private ExchangeTR _state = ExchangeTR.EXCHANGE_TR_NONE;

        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(SceneUserParam.EXCHANGE_TIP_OFF_REBOUND)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "state", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(ExchangeTR.EXCHANGE_TR_NONE)]
        public ExchangeTR state
        {
            get { return _state; }
            set { _state = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a charid with a PropertyEffectType. Either value is left out while it equals its
    /// default, 0 or PropertyEffectType_NONE.
    /// </summary>
    [Serializable, ProtoContract(Name = "ActivateEffectCmd")]
    public class ActivateEffectCmd : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        private SceneUserParam _param = SceneUserParam.ACTIVATE_EFFECT_CMD;

        private ulong _charid = (ulong)0;

        /// <summary>
        /// The initializer and the DefaultValue on type must name the same member. Otherwise an
        /// omitted type would decode to a different value than the sender held.
        /// </summary>
        private PropertyEffectType _type = PropertyEffectType.PropertyEffectType_NONE;

        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(SceneUserParam.ACTIVATE_EFFECT_CMD)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "charid", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute((UInt64)(0))]
        public ulong charid
        {
            get { return _charid; }
            set { _charid = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "type", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(PropertyEffectType.PropertyEffectType_NONE)]
        public PropertyEffectType type
        {
            get { return _type; }
            set { _type = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries one uint flashtime next to cmd and param. A flashtime of 0 is omitted and reads back
    /// as 0 from the initializer.
    /// </summary>
    [Serializable, ProtoContract(Name = "CorrectMovieTimeCmd")]
    public class CorrectMovieTimeCmd : IExtensible
    {
        private Command _cmd = Command.SCENE_USER_PROTOCMD;

        private SceneUserParam _param = SceneUserParam.CORRECT_MOVIE_TIME_CMD;

        private uint _flashtime = (uint)0;

        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = "cmd", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(Command.SCENE_USER_PROTOCMD)]
        public Command cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "param", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute(SceneUserParam.CORRECT_MOVIE_TIME_CMD)]
        public SceneUserParam param
        {
            get { return _param; }
            set { _param = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "flashtime", DataFormat = DataFormat.TwosComplement), DefaultValueAttribute((uint)(0))]
        public uint flashtime
        {
            get { return _flashtime; }
            set { _flashtime = value; }
        }

        /// <summary>
        /// Same explicit IExtensible accessor as the other classes. It is the only path to
        /// extensionObject, which stays null until storage is requested.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
