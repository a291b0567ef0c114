/*
 * Defines protobuf-net message contracts. Each top-level class carries cmd at tag 1, which
 * defaults to DATA_USER_PROTOCMD, and param at tag 2, which defaults to a DataUserParam value
 * fixed per class. Payload fields start at tag 3. Each class pairs private backing fields with
 * properties whose ProtoMember tag, DataFormat and DefaultValue drive serialization. Every
 * DefaultValue matches its field initializer, so an untouched member is left out of the bytes, and
 * a reader that finds it absent keeps the initializer. Every class, nested ShopObj included,
 * implements IExtensible, so fields with unrecognized tags are kept and written back when the
 * object is serialized again.
 */
namespace Cmd {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using global::ProtoBuf;
	
	
	/// <summary>
	/// Carries two ObjGuid sub-messages, takeoff at tag 3 and puton at tag 4. Either may be null,
	/// in which case that tag is absent from the bytes and a reader gets null back, so code reading
	/// this message has to check both.
	/// </summary>
	[Serializable()]
	[global::ProtoBuf.ProtoContract(Name=@"PutonSkinUserCmd")]
	public class PutonSkinUserCmd : global::ProtoBuf.IExtensible {
		
		/// <summary>
		/// The initializer equals the DefaultValue on the cmd property, so an unchanged value is
		/// never written. When it is written, it uses key byte 0x08 (tag 1 shifted left three bits,
		/// wire type 0 for varint).
		/// </summary>
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		/// <summary>
		/// Follows the same pattern as cmd: only a param different from PUTON_SKIN_USERCMD reaches
		/// the wire, under key 0x10 (tag 2, varint).
		/// </summary>
		private DataUserParam _param = DataUserParam.PUTON_SKIN_USERCMD;
		
		private ObjGuid _takeoff;
		
		private ObjGuid _puton;
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// TwosComplement on an enum writes its numeric value as a plain varint. With
		/// IsRequired=false and a DefaultValue, protobuf-net writes this member only when it
		/// differs from DATA_USER_PROTOCMD.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"cmd", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(Command.DATA_USER_PROTOCMD)]
		public Command cmd {
			get {
				return this._cmd;
			}
			set {
				this._cmd = value;
			}
		}
		
		/// <summary>
		/// Omitted from the bytes while it equals PUTON_SKIN_USERCMD, so a reader relies on its own
		/// initializer to restore it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"param", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(DataUserParam.PUTON_SKIN_USERCMD)]
		public DataUserParam param {
			get {
				return this._param;
			}
			set {
				this._param = value;
			}
		}
		
		/// <summary>
		/// When non-null, it is written as a length-delimited sub-message with key 0x1A (tag 3,
		/// wire type 2).
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"takeoff", DataFormat=global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public ObjGuid takeoff {
			get {
				return this._takeoff;
			}
			set {
				this._takeoff = value;
			}
		}
		
		/// <summary>
		/// Tag 4 gives key 0x22. Takeoff and puton are set independently, so a message can carry
		/// one, both or neither.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"puton", DataFormat=global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public ObjGuid puton {
			get {
				return this._puton;
			}
			set {
				this._puton = value;
			}
		}
		
		/// <summary>
		/// Extensible.GetExtensionObject takes the field by ref so it can create and store the
		/// extension buffer on first use when createIfMissing is true. With false, it returns the
		/// current field, which stays null until an unknown field is read or an extension is added.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Carries a repeated list of ShopObj entries at tag 3, each holding an objid, buy_type and
	/// count. An empty list adds nothing to the bytes.
	/// </summary>
	[Serializable()]
	[global::ProtoBuf.ProtoContract(Name=@"BuyFromShopDataUserCmd")]
	public class BuyFromShopDataUserCmd : global::ProtoBuf.IExtensible {
		
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		private DataUserParam _param = DataUserParam.BUY_FROM_SHOP_USERCMD;
		
		/// <summary>
		/// Readonly and created up front, so obj never returns null. Merging bytes into an existing
		/// instance appends the decoded entries to this list instead of replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<BuyFromShopDataUserCmd.ShopObj> _obj = new global::System.Collections.Generic.List<BuyFromShopDataUserCmd.ShopObj>();
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"cmd", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(Command.DATA_USER_PROTOCMD)]
		public Command cmd {
			get {
				return this._cmd;
			}
			set {
				this._cmd = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"param", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(DataUserParam.BUY_FROM_SHOP_USERCMD)]
		public DataUserParam param {
			get {
				return this._param;
			}
			set {
				this._param = value;
			}
		}
		
		/// <summary>
		/// Has no setter, so callers fill the message with obj.Add. Each element is written as its
		/// own tag-3 record, in list order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"obj", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<BuyFromShopDataUserCmd.ShopObj> obj {
			get {
				return this._obj;
			}
		}
		
		/// <summary>
		/// Nested entry type whose three uint fields at tags 1 to 3 are varints. A value of 0 is
		/// omitted, and a reader sees 0 for any missing field.
		/// </summary>
		[global::System.Serializable()]
		[global::ProtoBuf.ProtoContract(Name=@"ShopObj")]
		public class ShopObj : global::ProtoBuf.IExtensible {
			private global::ProtoBuf.IExtension extensionObject;
			
			private uint _objid;
			
			private uint _buy_type;
			
			/// <summary>
			/// Example: count 300 is written as key 0x18, then varint bytes 0xAC 0x02, because 300
			/// splits into the 7-bit groups 0101100 (low) and 0000010 (high).
			/// </summary>
			private uint _count;
			
			[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"objid", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			public uint objid {
				get {
					return this._objid;
				}
				set {
					this._objid = value;
				}
			}
			
			[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"buy_type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			public uint buy_type {
				get {
					return this._buy_type;
				}
				set {
					this._buy_type = value;
				}
			}
			
			[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"count", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
			public uint count {
				get {
					return this._count;
				}
				set {
					this._count = value;
				}
			}
			
			/// <summary>
			/// ShopObj keeps an extension store separate from the enclosing message, so unknown
			/// fields inside an entry stay with that entry.
			/// </summary>
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
				return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			}
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Pairs one ObjGuid at tag 3 with a uint type at tag 4. A type of 0 looks the same on the wire
	/// as an unset type, since both are omitted.
	/// </summary>
	[Serializable()]
	[global::ProtoBuf.ProtoContract(Name=@"RenewObjUserCmd")]
	public class RenewObjUserCmd : global::ProtoBuf.IExtensible {
		
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		private DataUserParam _param = DataUserParam.RENEW_OBJ_USERCMD;
		
		/// <summary>
		/// Null until assigned or read. A null guid is skipped when writing.
		/// </summary>
		private ObjGuid _guid;
		
		/// <summary>
		/// Zero by default, matching default(uint) on the property, so 0 is never sent.
		/// </summary>
		private uint _type;
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"cmd", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(Command.DATA_USER_PROTOCMD)]
		public Command cmd {
			get {
				return this._cmd;
			}
			set {
				this._cmd = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"param", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(DataUserParam.RENEW_OBJ_USERCMD)]
		public DataUserParam param {
			get {
				return this._param;
			}
			set {
				this._param = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"guid", DataFormat=global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public ObjGuid guid {
			get {
				return this._guid;
			}
			set {
				this._guid = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint type {
			get {
				return this._type;
			}
			set {
				this._type = value;
			}
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Has no payload fields. With cmd and param left at their defaults and no extension data, the
	/// serialized form is zero bytes long.
	/// </summary>
	[Serializable()]
	[global::ProtoBuf.ProtoContract(Name=@"CancelNewguideCmd")]
	public class CancelNewguideCmd : global::ProtoBuf.IExtensible {
		
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		/// <summary>
		/// Only a changed param makes this message non-empty on the wire.
		/// </summary>
		private DataUserParam _param = DataUserParam.CANCEL_NEWGUIDE_CMD;
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"cmd", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(Command.DATA_USER_PROTOCMD)]
		public Command cmd {
			get {
				return this._cmd;
			}
			set {
				this._cmd = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"param", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(DataUserParam.CANCEL_NEWGUIDE_CMD)]
		public DataUserParam param {
			get {
				return this._param;
			}
			set {
				this._param = value;
			}
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Adds a single uint newguide_id at tag 3, which uses key 0x18.
	/// </summary>
	[Serializable()]
	[global::ProtoBuf.ProtoContract(Name=@"NewguideNextStepCmd")]
	public class NewguideNextStepCmd : global::ProtoBuf.IExtensible {
		
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		private DataUserParam _param = DataUserParam.NEWGUIDE_NEXT_STEP_CMD;
		
		/// <summary>
		/// An id of 0 is not written, so a reader cannot tell 0 apart from an id that was never
		/// set.
		/// </summary>
		private uint _newguide_id;
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"cmd", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(Command.DATA_USER_PROTOCMD)]
		public Command cmd {
			get {
				return this._cmd;
			}
			set {
				this._cmd = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"param", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(DataUserParam.NEWGUIDE_NEXT_STEP_CMD)]
		public DataUserParam param {
			get {
				return this._param;
			}
			set {
				this._param = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"newguide_id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint newguide_id {
			get {
				return this._newguide_id;
			}
			set {
				this._newguide_id = value;
			}
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Carries one UTF-8 string at tag 3 as a length-delimited field. The empty string is the
	/// default, so setting signature to "" sends no tag 3, and the reader's initializer supplies ""
	/// again.
	/// </summary>
	[Serializable()]
	[global::ProtoBuf.ProtoContract(Name=@"UpdateSignatureCmd")]
	public class UpdateSignatureCmd : global::ProtoBuf.IExtensible {
		
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		private DataUserParam _param = DataUserParam.UPDATE_SIGNATURE_CMD;
		
		/// <summary>
		/// Initialized to string.Empty so the getter returns "" instead of null when nothing was
		/// read.
		/// </summary>
		private string _signature = string.Empty;
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"cmd", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(Command.DATA_USER_PROTOCMD)]
		public Command cmd {
			get {
				return this._cmd;
			}
			set {
				this._cmd = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"param", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(DataUserParam.UPDATE_SIGNATURE_CMD)]
		public DataUserParam param {
			get {
				return this._param;
			}
			set {
				this._param = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"signature", DataFormat=global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string signature {
			get {
				return this._signature;
			}
			set {
				this._signature = value;
			}
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Wraps one CareerData sub-message at tag 3. UpdateCareerDataCmd, SyncCurSeasonDataCmd and
	/// UpdateCurSeasonDataCmd have the same wire layout, so only the param value and its default
	/// tell them apart in the bytes.
	/// </summary>
	[Serializable()]
	[global::ProtoBuf.ProtoContract(Name=@"SyncCareerDataCmd")]
	public class SyncCareerDataCmd : global::ProtoBuf.IExtensible {
		
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		private DataUserParam _param = DataUserParam.SYNC_CAREER_DATA_CMD;
		
		/// <summary>
		/// Null until assigned or read, and a null value is skipped when writing.
		/// </summary>
		private CareerData _career_data;
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"cmd", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(Command.DATA_USER_PROTOCMD)]
		public Command cmd {
			get {
				return this._cmd;
			}
			set {
				this._cmd = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"param", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(DataUserParam.SYNC_CAREER_DATA_CMD)]
		public DataUserParam param {
			get {
				return this._param;
			}
			set {
				this._param = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"career_data", DataFormat=global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public CareerData career_data {
			get {
				return this._career_data;
			}
			set {
				this._career_data = value;
			}
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Has the same layout as SyncCareerDataCmd, with UPDATE_CAREER_DATA_CMD as the param default.
	/// If each is serialized with its own param left at the default, the same CareerData produces
	/// identical bytes for both.
	/// </summary>
	[Serializable()]
	[global::ProtoBuf.ProtoContract(Name=@"UpdateCareerDataCmd")]
	public class UpdateCareerDataCmd : global::ProtoBuf.IExtensible {
		
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		private DataUserParam _param = DataUserParam.UPDATE_CAREER_DATA_CMD;
		
		/// <summary>
		/// Null until assigned or read, and omitted from the bytes while null.
		/// </summary>
		private CareerData _career_data;
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"cmd", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(Command.DATA_USER_PROTOCMD)]
		public Command cmd {
			get {
				return this._cmd;
			}
			set {
				this._cmd = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"param", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(DataUserParam.UPDATE_CAREER_DATA_CMD)]
		public DataUserParam param {
			get {
				return this._param;
			}
			set {
				this._param = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"career_data", DataFormat=global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public CareerData career_data {
			get {
				return this._career_data;
			}
			set {
				this._career_data = value;
			}
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Carries a repeated GamelogDetail list at tag 3. As with BuyFromShopDataUserCmd, the list has
	/// no setter and is filled in place.
	/// </summary>
	[Serializable()]
	[global::ProtoBuf.ProtoContract(Name=@"SyncGamelogDataCmd")]
	public class SyncGamelogDataCmd : global::ProtoBuf.IExtensible {
		
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		private DataUserParam _param = DataUserParam.SYNC_GAMELOG_DATA_CMD;
		
		/// <summary>
		/// Readonly and created up front, so log is never null, and an empty list produces no tag-3
		/// records.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GamelogDetail> _log = new global::System.Collections.Generic.List<GamelogDetail>();
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"cmd", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(Command.DATA_USER_PROTOCMD)]
		public Command cmd {
			get {
				return this._cmd;
			}
			set {
				this._cmd = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"param", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(DataUserParam.SYNC_GAMELOG_DATA_CMD)]
		public DataUserParam param {
			get {
				return this._param;
			}
			set {
				this._param = value;
			}
		}
		
		/// <summary>
		/// Each GamelogDetail is written as its own length-delimited tag-3 record, in list order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"log", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GamelogDetail> log {
			get {
				return this._log;
			}
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Also uses CareerData, here for season_data, so the same type serves both the career and the
	/// season payloads. Tag 3 is the only payload field.
	/// </summary>
	[Serializable()]
	[global::ProtoBuf.ProtoContract(Name=@"SyncCurSeasonDataCmd")]
	public class SyncCurSeasonDataCmd : global::ProtoBuf.IExtensible {
		
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		private DataUserParam _param = DataUserParam.SYNC_CUR_SEASON_DATA_CMD;
		
		/// <summary>
		/// Null until assigned or read. The name differs from career_data, but names never reach
		/// the wire, only tag 3 does.
		/// </summary>
		private CareerData _season_data;
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"cmd", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(Command.DATA_USER_PROTOCMD)]
		public Command cmd {
			get {
				return this._cmd;
			}
			set {
				this._cmd = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"param", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(DataUserParam.SYNC_CUR_SEASON_DATA_CMD)]
		public DataUserParam param {
			get {
				return this._param;
			}
			set {
				this._param = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"season_data", DataFormat=global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public CareerData season_data {
			get {
				return this._season_data;
			}
			set {
				this._season_data = value;
			}
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Differs from SyncCurSeasonDataCmd only in its param default, UPDATE_CUR_SEASON_DATA_CMD.
	/// </summary>
	[Serializable()]
	[global::ProtoBuf.ProtoContract(Name=@"UpdateCurSeasonDataCmd")]
	public class UpdateCurSeasonDataCmd : global::ProtoBuf.IExtensible {
		
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		private DataUserParam _param = DataUserParam.UPDATE_CUR_SEASON_DATA_CMD;
		
		/// <summary>
		/// Null until assigned, and a null value is left out of the bytes.
		/// </summary>
		private CareerData _season_data;
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"cmd", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(Command.DATA_USER_PROTOCMD)]
		public Command cmd {
			get {
				return this._cmd;
			}
			set {
				this._cmd = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"param", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(DataUserParam.UPDATE_CUR_SEASON_DATA_CMD)]
		public DataUserParam param {
			get {
				return this._param;
			}
			set {
				this._param = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"season_data", DataFormat=global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public CareerData season_data {
			get {
				return this._season_data;
			}
			set {
				this._season_data = value;
			}
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Carries one AttrVisibleConf enum at tag 3, encoded as a varint of its numeric value.
	/// </summary>
	[Serializable()]
	[global::ProtoBuf.ProtoContract(Name=@"UpdateAttrVisibleCmd")]
	public class UpdateAttrVisibleCmd : global::ProtoBuf.IExtensible {
		
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		private DataUserParam _param = DataUserParam.UPDATE_ATTR_VISIBLE_CMD;
		
		/// <summary>
		/// Defaults to ATTR_VISIBLE_CONF_YES, matching the DefaultValue. So YES is never written,
		/// and a reader that finds tag 3 absent reports YES. Only other values travel on the wire.
		/// </summary>
		private AttrVisibleConf _attrvisible = AttrVisibleConf.ATTR_VISIBLE_CONF_YES;
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"cmd", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(Command.DATA_USER_PROTOCMD)]
		public Command cmd {
			get {
				return this._cmd;
			}
			set {
				this._cmd = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"param", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(DataUserParam.UPDATE_ATTR_VISIBLE_CMD)]
		public DataUserParam param {
			get {
				return this._param;
			}
			set {
				this._param = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"attrvisible", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(AttrVisibleConf.ATTR_VISIBLE_CONF_YES)]
		public AttrVisibleConf attrvisible {
			get {
				return this._attrvisible;
			}
			set {
				this._attrvisible = value;
			}
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// Holds one uint at tag 3.
	/// </summary>
	[Serializable()]
	[global::ProtoBuf.ProtoContract(Name=@"UpdateLikedTimesCmd")]
	public class UpdateLikedTimesCmd : global::ProtoBuf.IExtensible {
		
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		private DataUserParam _param = DataUserParam.UPDATE_LIKED_TIMES_CMD;
		
		/// <summary>
		/// Zero is the default and is omitted. Larger values cost one byte per 7 bits, so 127 takes
		/// one byte and 128 takes two (0x80 0x01).
		/// </summary>
		private uint _liked_times;
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"cmd", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(Command.DATA_USER_PROTOCMD)]
		public Command cmd {
			get {
				return this._cmd;
			}
			set {
				this._cmd = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"param", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(DataUserParam.UPDATE_LIKED_TIMES_CMD)]
		public DataUserParam param {
			get {
				return this._param;
			}
			set {
				this._param = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"liked_times", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint liked_times {
			get {
				return this._liked_times;
			}
			set {
				this._liked_times = value;
			}
		}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
	/// <summary>
	/// The widest contract here, with six payload fields at tags 3 to 8. The two strings, str and
	/// voiceUrl, are length-delimited UTF-8, while the two ulongs (targetid, voiceKey) and two
	/// uints (channel, voiceTime) are varints. Every payload field defaults to 0 or "", so a reader
	/// cannot tell an explicit zero or empty string from an absent one.
	/// </summary>
	[Serializable()]
	[global::ProtoBuf.ProtoContract(Name=@"ChatUserCmd")]
	public class ChatUserCmd : global::ProtoBuf.IExtensible {
		
		private Command _cmd = Command.DATA_USER_PROTOCMD;
		
		private DataUserParam _param = DataUserParam.CHAT_USERCMD;
		
		/// <summary>
		/// A channel of 0 is omitted, so a reader sees 0 both when it was sent as 0 and when it was
		/// never set.
		/// </summary>
		private uint _channel;
		
		private string _str = string.Empty;
		
		/// <summary>
		/// A ulong varint takes up to ten bytes for values near the top of its range. A value of 0
		/// is omitted.
		/// </summary>
		private ulong _targetid;
		
		/// <summary>
		/// Starts as string.Empty, matching its DefaultValue, so an unset voiceUrl never appears in
		/// the bytes.
		/// </summary>
		private string _voiceUrl = string.Empty;
		
		/// <summary>
		/// Written under key 0x38 (tag 7, varint) only when nonzero.
		/// </summary>
		private ulong _voiceKey;
		
		private uint _voiceTime;
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"cmd", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(Command.DATA_USER_PROTOCMD)]
		public Command cmd {
			get {
				return this._cmd;
			}
			set {
				this._cmd = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"param", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(DataUserParam.CHAT_USERCMD)]
		public DataUserParam param {
			get {
				return this._param;
			}
			set {
				this._param = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"channel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint channel {
			get {
				return this._channel;
			}
			set {
				this._channel = value;
			}
		}
		
		/// <summary>
		/// Written as key 0x22 (tag 4, wire type 2), then the byte length, then the UTF-8 bytes.
		/// For example, "hi" becomes 0x22 0x02 0x68 0x69.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"str", DataFormat=global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string str {
			get {
				return this._str;
			}
			set {
				this._str = value;
			}
		}
		
		/// <summary>
		/// Written under key 0x28 (tag 5, varint). A value of 0 leaves the tag out entirely.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"targetid", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong targetid {
			get {
				return this._targetid;
			}
			set {
				this._targetid = value;
			}
		}
		
		/// <summary>
		/// Written under key 0x32 (tag 6, wire type 2) when not empty. The length prefix counts
		/// UTF-8 bytes, not characters.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired=false, Name=@"voiceUrl", DataFormat=global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string voiceUrl {
			get {
				return this._voiceUrl;
			}
			set {
				this._voiceUrl = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(7, IsRequired=false, Name=@"voiceKey", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong voiceKey {
			get {
				return this._voiceKey;
			}
			set {
				this._voiceKey = value;
			}
		}
		
		/// <summary>
		/// Tag 8 gives key 0x40. Every tag up to 15 fits its key in a single byte, so all tags in
		/// this file do.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired=false, Name=@"voiceTime", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint voiceTime {
			get {
				return this._voiceTime;
			}
			set {
				this._voiceTime = value;
			}
		}
		
		/// <summary>
		/// Each ChatUserCmd instance holds its own extension store, which is created lazily through
		/// this call.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	
}
