/*
 * Declares protobuf-net contracts shared by the scene messages. MsgPos holds a scaled integer
 * position, OneAttr holds one typed float attribute, and MapUserData holds one player's full match
 * entry. A set of further classes declare no fields at all. Every class implements IExtensible, so
 * fields with unknown tags are kept in a lazily created extension object and written back when the
 * object is serialized again. MapUserData and the command messages hold MsgPos and OneAttr as
 * nested messages, and a nested message left off the wire decodes to null, not to an empty
 * instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Cmd
{
	/// <summary>
	/// A position in hundredths of a unit (MatchTinyUtil.SendMsgPos and ReceiveServerVec scale by 100).
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgPos")]
	public class MsgPos : IExtensible
	{
		/// <summary>
		/// Example: a world x of -3.5 is sent as -350. TwosComplement writes a negative value as a
		/// sign-extended varint of ten bytes, while a small positive one such as 125 takes one or
		/// two bytes.
		/// </summary>
		private int _x;

		[ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int x
		{
			get { return _x; }
			set { _x = value; }
		}
		/// <summary>
		/// Same scaling and encoding as x; 0 is the default and is not written.
		/// </summary>
		private int _y;

		[ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int y
		{
			get { return _y; }
			set { _y = value; }
		}
		/// <summary>
		/// Same scaling and encoding as x, so an axis at exactly 0 costs no bytes.
		/// </summary>
		private int _z;

		[ProtoMember(3, IsRequired = false, Name=@"z", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int z
		{
			get { return _z; }
			set { _z = value; }
		}

		/// <summary>
		/// Lets a MsgPos read from a newer peer keep fields past tag 3 and send them on unchanged.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Pairs an AttrType with a float value. StatNone and 0 are the defaults and are left off the
	/// wire, so an attribute of 0 is sent as its type alone, and an empty OneAttr as no bytes.
	/// </summary>
	[Serializable, ProtoContract(Name=@"OneAttr")]
	public class OneAttr : IExtensible
	{
		private AttrType _attrtype = AttrType.StatNone;

		[ProtoMember(1, IsRequired = false, Name=@"attrtype", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(AttrType.StatNone)]
		public AttrType attrtype
		{
			get { return _attrtype; }
			set { _attrtype = value; }
		}
		private float _value;

		/// <summary>
		/// Four-byte fixed float; an exact 0 is skipped, while -0 is not equal to a different
		/// default, so its handling rests on the float compare protobuf-net makes.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float value
		{
			get { return _value; }
			set { _value = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// One player of a match as the scene sends it: the MatchUserInfo fields plus team, seat, place and attributes.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MapUserData")]
	public class MapUserData : IExtensible
	{
		/// <summary>
		/// A charid of 0 equals the default and is never written, so a reader cannot tell 0 from a
		/// missing id.
		/// </summary>
		private ulong _charid;

		[ProtoMember(1, IsRequired = false, Name=@"charid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(ulong))]
		public ulong charid
		{
			get { return _charid; }
			set { _charid = value; }
		}
		/// <summary>
		/// Starts as an empty string, so a decoded entry with no name has "" rather than null.
		/// </summary>
		private string _name = "";

		[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _roleid;

		[ProtoMember(3, IsRequired = false, Name=@"roleid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		private int _skin_tone;

		[ProtoMember(4, IsRequired = false, Name=@"skin_tone", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int skin_tone
		{
			get { return _skin_tone; }
			set { _skin_tone = value; }
		}
		private uint _level;

		[ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// Not packed: each id is written as its own tag-6 varint. The list is get-only, so the
		/// decoder appends to it.
		/// </summary>
		private readonly List<uint> _costumeid = new List<uint>();

		[ProtoMember(6, Name=@"costumeid", DataFormat = DataFormat.TwosComplement)]
		public List<uint> costumeid
		{
			get { return _costumeid; }
		}
		private uint _faceid;

		[ProtoMember(7, IsRequired = false, Name=@"faceid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint faceid
		{
			get { return _faceid; }
			set { _faceid = value; }
		}
		private uint _profession;

		[ProtoMember(8, IsRequired = false, Name=@"profession", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint profession
		{
			get { return _profession; }
			set { _profession = value; }
		}
		/// <summary>
		/// Unlike MapNpcInfo, which has a TeamMemberType host, this entry carries a plain team
		/// number.
		/// </summary>
		private uint _teamid;

		[ProtoMember(9, IsRequired = false, Name=@"teamid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint teamid
		{
			get { return _teamid; }
			set { _teamid = value; }
		}
		private uint _playid;

		[ProtoMember(10, IsRequired = false, Name=@"playid", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint playid
		{
			get { return _playid; }
			set { _playid = value; }
		}
		/// <summary>
		/// Null unless field 11 was received, so any copy into world units has to handle a missing
		/// position.
		/// </summary>
		private MsgPos _pos = null;

		[ProtoMember(11, IsRequired = false, Name=@"pos", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public MsgPos pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		/// <summary>
		/// Facing as a four-byte float, with no unit fixed by the contract; 0 is skipped on the
		/// wire.
		/// </summary>
		private float _fRotate;

		[ProtoMember(12, IsRequired = false, Name=@"fRotate", DataFormat = DataFormat.FixedSize)]
		[DefaultValue(default(float))]
		public float fRotate
		{
			get { return _fRotate; }
			set { _fRotate = value; }
		}
		/// <summary>
		/// Nested OneAttr messages under tag 13, appended in the order they arrive.
		/// </summary>
		private readonly List<OneAttr> _attrs = new List<OneAttr>();

		[ProtoMember(13, Name=@"attrs", DataFormat = DataFormat.Default)]
		public List<OneAttr> attrs
		{
			get { return _attrs; }
		}

		/// <summary>
		/// Holds unknown fields of this entry, so data from a peer with more tags is kept on
		/// re-encode.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Declares no fields: everything received for this and each empty contract after it lands in
	/// the extension object and is written back unchanged.
	/// </summary>
	[Serializable, ProtoContract(Name=@"ObjGuid")]
	public class ObjGuid : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Empty like ObjGuid; its contents exist only in the extension object.
	/// </summary>
	[Serializable, ProtoContract(Name=@"ItemData")]
	public class ItemData : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"CostumeData")]
	public class CostumeData : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"SkinData")]
	public class SkinData : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"PackageData")]
	public class PackageData : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"ChatInfo")]
	public class ChatInfo : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"CareerData")]
	public class CareerData : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same empty form; code that needs its data must read it through the extension object, not
	/// through properties.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GamelogDetail")]
	public class GamelogDetail : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"SkillItem")]
	public class SkillItem : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"SkillChipItem")]
	public class SkillChipItem : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"CoachData")]
	public class CoachData : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"BoxData")]
	public class BoxData : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"RewardData")]
	public class RewardData : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// With no fields and no extension data, an instance serializes to zero bytes.
	/// </summary>
	[Serializable, ProtoContract(Name=@"SnapShotData")]
	public class SnapShotData : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
