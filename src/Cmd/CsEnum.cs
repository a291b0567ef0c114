/*
 * Declares the enumerations that protobuf-net uses when it encodes and decodes messages in the Cmd
 * namespace. They cover room kinds, a qualify level, reconnect and role-creation results, package
 * kinds, court positions, scene states, rating letters, attribute effect kinds, camera movie kinds
 * and rotations. Each type has a ProtoContract whose Name matches its C# name. Every member that
 * has a ProtoEnum attribute uses the same number for the attribute's Value and the C# value, so
 * the number on the wire is the number seen in code. There is no logic here: the numbers are the
 * contract, and changing or reusing one changes what any peer that sends the old number will
 * decode.
 */
using ProtoBuf;

namespace Cmd
{
	/// <summary>
	/// Kinds of room, numbered 0 to 6 with no gaps, plus a closing bound. ROOM_LOBBY is 0, so it is
	/// also the value of default(RoomType) and of any RoomType field that was never set in C#.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "RoomType")]
	public enum RoomType
	{
		[global::ProtoBuf.ProtoEnum(Name = "ROOM_LOBBY", Value = 0)]
		ROOM_LOBBY = 0,
		[global::ProtoBuf.ProtoEnum(Name = "ROOM_PVP", Value = 1)]
		ROOM_PVP = 1,
		[global::ProtoBuf.ProtoEnum(Name = "ROOM_TRAIN", Value = 2)]
		ROOM_TRAIN = 2,
		[global::ProtoBuf.ProtoEnum(Name = "ROOM_SINGLE_PVE", Value = 3)]
		ROOM_SINGLE_PVE = 3,
		[global::ProtoBuf.ProtoEnum(Name = "ROOM_WAITING", Value = 4)]
		ROOM_WAITING = 4,
		[global::ProtoBuf.ProtoEnum(Name = "ROOM_NEWGUIDE", Value = 5)]
		ROOM_NEWGUIDE = 5,
        [global::ProtoBuf.ProtoEnum(Name = "ROOM_MULTI_PVE", Value = 6)]
        ROOM_MULTI_PVE = 6,
        /// <summary>
        /// ROOM_TYPE_MAX is one above the highest real room value, 6, so its value, 7, equals the
        /// number of members before it. A room type added before it keeps that relation only if
        /// ROOM_TYPE_MAX is moved up with it, for example to 8 after a new member numbered 7.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "ROOM_TYPE_MAX", Value = 7)]
		ROOM_TYPE_MAX = 7,
	}

	/// <summary>
	/// Holds a single member, valued 6, and no member valued 0. A field of this type left at its C#
	/// default therefore holds 0, which matches no named member here.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "QualifyGameDefine")]
	public enum QualifyGameDefine
	{
		[global::ProtoBuf.ProtoEnum(Name = "ENTER_QUALIFY_LEVEL", Value = 6)]
		ENTER_QUALIFY_LEVEL = 6,

	}

	/// <summary>
	/// Reconnect kinds, numbered 0 to 2, with RECONNECT_TYPE_NONE as the zero and default value.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "ReconnectType")]
	public enum ReconnectType
	{
		[global::ProtoBuf.ProtoEnum(Name = "RECONNECT_TYPE_NONE", Value = 0)]
		RECONNECT_TYPE_NONE = 0,
		[global::ProtoBuf.ProtoEnum(Name = "CLIENT_CLOSED", Value = 1)]
		CLIENT_CLOSED = 1,
		[global::ProtoBuf.ProtoEnum(Name = "CLIENT_NOT_CLOSED", Value = 2)]
		CLIENT_NOT_CLOSED = 2,
	}

	/// <summary>
	/// Result codes named as they stand. RETURN_CREATE_NONE is the zero and default value, and
	/// IN_COMPETITION is the only other code, 1.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "ReturnCrateRoleRet")]
	public enum ReturnCrateRoleRet
	{
		[global::ProtoBuf.ProtoEnum(Name = "RETURN_CREATE_NONE", Value = 0)]
		RETURN_CREATE_NONE = 0,
		[global::ProtoBuf.ProtoEnum(Name = "IN_COMPETITION", Value = 1)]
		IN_COMPETITION = 1,
	}

	/// <summary>
	/// Package kinds between two bounds: PACKAGE_MIN at 0 and PACKAGE_MAX at 4 enclose the three
	/// real kinds, 1 to 3. A loop over MIN+1 up to but not including MAX would visit exactly ITEM,
	/// COSTUME and SKIN.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "PackageType")]
	public enum PackageType
	{
			
		[global::ProtoBuf.ProtoEnum(Name = "PACKAGE_MIN", Value = 0)]
		PACKAGE_MIN = 0,
		[global::ProtoBuf.ProtoEnum(Name = "PACKAGE_ITEM", Value = 1)]
		PACKAGE_ITEM = 1,
		[global::ProtoBuf.ProtoEnum(Name = "PACKAGE_COSTUME", Value = 2)]
		PACKAGE_COSTUME = 2,
		[global::ProtoBuf.ProtoEnum(Name = "PACKAGE_SKIN", Value = 3)]
		PACKAGE_SKIN = 3,

		/// <summary>
		/// PACKAGE_MAX stays one above the last real kind only if it is renumbered when a kind is
		/// added. For example, a fourth kind at 4 would need PACKAGE_MAX to become 5.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name = "PACKAGE_MAX", Value = 4)]
		PACKAGE_MAX = 4,
	}

	/// <summary>
	/// Court position indices. PBPOSINDEX_NONE is 0. Values 1 to 6 form an attack group and a
	/// defend group, each with mid, left and right, in that order.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "PBPosIndex")]
	public enum PBPosIndex
	{

        [global::ProtoBuf.ProtoEnum(Name = "PBPOSINDEX_NONE", Value = 0)]
        PBPOSINDEX_NONE = 0,

		[global::ProtoBuf.ProtoEnum(Name = "PBPOSINDEX_ATTACK_MID", Value = 1)]
		PBPOSINDEX_ATTACK_MID = 1,

		[global::ProtoBuf.ProtoEnum(Name = "PBPOSINDEX_ATTACK_LEFT", Value = 2)]
		PBPOSINDEX_ATTACK_LEFT = 2,

		[global::ProtoBuf.ProtoEnum(Name = "PBPOSINDEX_ATTACK_RIGHT", Value = 3)]
		PBPOSINDEX_ATTACK_RIGHT = 3,

		[global::ProtoBuf.ProtoEnum(Name = "PBPOSINDEX_DEFEND_MID", Value = 4)]
		PBPOSINDEX_DEFEND_MID = 4,

		[global::ProtoBuf.ProtoEnum(Name = "PBPOSINDEX_DEFEND_LEFT", Value = 5)]
		PBPOSINDEX_DEFEND_LEFT = 5,

		[global::ProtoBuf.ProtoEnum(Name = "PBPOSINDEX_DEFEND_RIGHT", Value = 6)]
		PBPOSINDEX_DEFEND_RIGHT = 6,

        /// <summary>
        /// Values 7 to 12 form a second set of six positions, attack then defence, each with
        /// center, up and down. These are separate numbers from the mid, left and right set, so
        /// code that handles positions 1 to 6 does not cover 7 to 12 unless it lists them as well.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "PBPOSINDEX_ATTACK_CENTER", Value = 7)]
        PBPOSINDEX_ATTACK_CENTER = 7,

        [global::ProtoBuf.ProtoEnum(Name = "PBPOSINDEX_ATTACK_UP", Value = 8)]
        PBPOSINDEX_ATTACK_UP = 8,

        [global::ProtoBuf.ProtoEnum(Name = "PBPOSINDEX_ATTACK_DOWN", Value = 9)]
        PBPOSINDEX_ATTACK_DOWN = 9,

        [global::ProtoBuf.ProtoEnum(Name = "PBPOSINDEX_DEFENCE_CENTER", Value = 10)]
        PBPOSINDEX_DEFENCE_CENTER = 10,

        [global::ProtoBuf.ProtoEnum(Name = "PBPOSINDEX_DEFENCE_UP", Value = 11)]
        PBPOSINDEX_DEFENCE_UP = 11,

        [global::ProtoBuf.ProtoEnum(Name = "PBPOSINDEX_DEFENCE_DOWN", Value = 12)]
        PBPOSINDEX_DEFENCE_DOWN = 12,
    }

	/// <summary>
	/// Scene states, numbered 0 to 11 with no gaps, with PBSCENE_STATE_NONE as the zero and default
	/// value. The numbers carry no ordering rule of their own in this file. A new state should take
	/// a new number, 12 or above, rather than reuse one, so that peers still sending an existing
	/// number keep decoding the same state.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "PBSceneState")]
	public enum PBSceneState
	{
			
		[global::ProtoBuf.ProtoEnum(Name = "PBSCENE_STATE_NONE", Value = 0)]
		PBSCENE_STATE_NONE = 0,
		[global::ProtoBuf.ProtoEnum(Name = "PBSCENE_STATE_MOVIE", Value = 1)]
		PBSCENE_STATE_MOVIE = 1,
		[global::ProtoBuf.ProtoEnum(Name = "PBSCENE_STATE_VIOLATION", Value = 2)]
		PBSCENE_STATE_VIOLATION = 2,
		[global::ProtoBuf.ProtoEnum(Name = "PBSCENE_STATE_3SECOND", Value = 3)]
		PBSCENE_STATE_3SECOND = 3,
		[global::ProtoBuf.ProtoEnum(Name = "PBSCENE_STATE_PLAY", Value = 4)]
		PBSCENE_STATE_PLAY = 4,
		[global::ProtoBuf.ProtoEnum(Name = "PBSCENE_STATE_ADDITION", Value = 5)]
		PBSCENE_STATE_ADDITION = 5,
		[global::ProtoBuf.ProtoEnum(Name = "PBSCENE_STATE_JUMPBALL", Value = 6)]
		PBSCENE_STATE_JUMPBALL = 6,
		[global::ProtoBuf.ProtoEnum(Name = "PBSCENE_STATE_START_MOVIE", Value = 7)]
		PBSCENE_STATE_START_MOVIE = 7,
		[global::ProtoBuf.ProtoEnum(Name = "PBSCENE_STATE_GAMEOVER", Value = 8)]
		PBSCENE_STATE_GAMEOVER = 8,
		[global::ProtoBuf.ProtoEnum(Name = "PBSCENE_STATE_MVP_DISPLAY", Value = 9)]
		PBSCENE_STATE_MVP_DISPLAY = 9,
		[global::ProtoBuf.ProtoEnum(Name = "PBSCENE_STATE_EVALUATION", Value = 10)]
		PBSCENE_STATE_EVALUATION = 10,
		[global::ProtoBuf.ProtoEnum(Name = "PBSCENE_STATE_END", Value = 11)]
		PBSCENE_STATE_END = 11,
	}

	/// <summary>
	/// Rating letters. RATE_NONE is 0, and the graded letters run S=1, A=2, B=3, C=4, D=5, E=6. A
	/// numeric comparison therefore puts S below A. For example, (int)RATE_S &lt; (int)RATE_B is
	/// true because 1 &lt; 3.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "RateEnum")]
	public enum RateEnum
	{
			
		[global::ProtoBuf.ProtoEnum(Name = "RATE_NONE", Value = 0)]
		RATE_NONE = 0,
		[global::ProtoBuf.ProtoEnum(Name = "RATE_S", Value = 1)]
		RATE_S = 1,
		[global::ProtoBuf.ProtoEnum(Name = "RATE_A", Value = 2)]
		RATE_A = 2,
		[global::ProtoBuf.ProtoEnum(Name = "RATE_B", Value = 3)]
		RATE_B = 3,
		[global::ProtoBuf.ProtoEnum(Name = "RATE_C", Value = 4)]
		RATE_C = 4,
		[global::ProtoBuf.ProtoEnum(Name = "RATE_D", Value = 5)]
		RATE_D = 5,
		[global::ProtoBuf.ProtoEnum(Name = "RATE_E", Value = 6)]
		RATE_E = 6,
	}

	/// <summary>
	/// Kinds of attribute effect. Values 1 to 49 are a base set, values 50 to 99 are unused, and
	/// 100 and up are members with the Card_ prefix. PropertyEffectType_NONE is the zero and
	/// default value. Its wire name differs from the pattern of the other none members in this
	/// file, and serialized text would carry that exact name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "PropertyEffectType")]
	public enum PropertyEffectType
	{
			
		/// <summary>
		/// The ProtoEnum Name of every member in this type repeats its C# identifier with the same
		/// casing, mixed case included. Renaming a member in C# without its attribute, or the
		/// reverse, would make the two names disagree.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name = "PropertyEffectType_NONE", Value = 0)]
		PropertyEffectType_NONE = 0,
		[global::ProtoBuf.ProtoEnum(Name = "Dunk_Release_Rate", Value = 1)]
		Dunk_Release_Rate = 1,
		[global::ProtoBuf.ProtoEnum(Name = "Dunk_Success_Rate", Value = 2)]
		Dunk_Success_Rate = 2,
		[global::ProtoBuf.ProtoEnum(Name = "Layup_Success_Rate", Value = 3)]
		Layup_Success_Rate = 3,
		[global::ProtoBuf.ProtoEnum(Name = "Close_Success_Rate", Value = 4)]
		Close_Success_Rate = 4,
		[global::ProtoBuf.ProtoEnum(Name = "Dunk_Resist_Rate", Value = 5)]
		Dunk_Resist_Rate = 5,
		[global::ProtoBuf.ProtoEnum(Name = "Layup_Resist_Rate", Value = 6)]
		Layup_Resist_Rate = 6,
		[global::ProtoBuf.ProtoEnum(Name = "Close_Resist_Rate", Value = 7)]
		Close_Resist_Rate = 7,
		[global::ProtoBuf.ProtoEnum(Name = "TwoPoint_Success_Rate", Value = 8)]
		TwoPoint_Success_Rate = 8,
		[global::ProtoBuf.ProtoEnum(Name = "ThreePoint_Success_Rate", Value = 9)]
		ThreePoint_Success_Rate = 9,
		[global::ProtoBuf.ProtoEnum(Name = "SuperLong_Success_Rate", Value = 10)]
		SuperLong_Success_Rate = 10,
		[global::ProtoBuf.ProtoEnum(Name = "TwoPoint_Resist_Rate", Value = 11)]
		TwoPoint_Resist_Rate = 11,
		[global::ProtoBuf.ProtoEnum(Name = "ThreePoint_Resist_Rate", Value = 12)]
		ThreePoint_Resist_Rate = 12,
		[global::ProtoBuf.ProtoEnum(Name = "Hook_Success_Rate", Value = 13)]
		Hook_Success_Rate = 13,
		[global::ProtoBuf.ProtoEnum(Name = "FadeAway2_Success_Rate", Value = 14)]
		FadeAway2_Success_Rate = 14,
		[global::ProtoBuf.ProtoEnum(Name = "FadeAway3_Success_Rate", Value = 15)]
		FadeAway3_Success_Rate = 15,
		[global::ProtoBuf.ProtoEnum(Name = "Rebound_Height", Value = 16)]
		Rebound_Height = 16,
		[global::ProtoBuf.ProtoEnum(Name = "Rebound_Distance", Value = 17)]
		Rebound_Distance = 17,
		[global::ProtoBuf.ProtoEnum(Name = "Steal_Resist_Rate", Value = 18)]
		Steal_Resist_Rate = 18,
		[global::ProtoBuf.ProtoEnum(Name = "BoxOut_Resist_Rate", Value = 19)]
		BoxOut_Resist_Rate = 19,
		[global::ProtoBuf.ProtoEnum(Name = "Collision_Resist_Rate", Value = 20)]
		Collision_Resist_Rate = 20,
		[global::ProtoBuf.ProtoEnum(Name = "BoxOut_Rate", Value = 21)]
		BoxOut_Rate = 21,
		[global::ProtoBuf.ProtoEnum(Name = "FaceUp_Speed", Value = 22)]
		FaceUp_Speed = 22,
		[global::ProtoBuf.ProtoEnum(Name = "Block_Distance", Value = 23)]
		Block_Distance = 23,
		[global::ProtoBuf.ProtoEnum(Name = "Block_1_Rate", Value = 24)]
		Block_1_Rate = 24,
		[global::ProtoBuf.ProtoEnum(Name = "Block_Dunk_Rate", Value = 25)]
		Block_Dunk_Rate = 25,
		[global::ProtoBuf.ProtoEnum(Name = "BackDown_Resist_Rate", Value = 26)]
		BackDown_Resist_Rate = 26,
		[global::ProtoBuf.ProtoEnum(Name = "DriveIn_Resist_Rate", Value = 27)]
		DriveIn_Resist_Rate = 27,
		[global::ProtoBuf.ProtoEnum(Name = "Intercept_Resist_Rate", Value = 28)]
		Intercept_Resist_Rate = 28,
		[global::ProtoBuf.ProtoEnum(Name = "Screen_Success_Rate", Value = 29)]
		Screen_Success_Rate = 29,
		[global::ProtoBuf.ProtoEnum(Name = "Screen_Escape_Rate", Value = 30)]
		Screen_Escape_Rate = 30,
		[global::ProtoBuf.ProtoEnum(Name = "TipIn_Rate", Value = 31)]
		TipIn_Rate = 31,
		[global::ProtoBuf.ProtoEnum(Name = "Tip_1_Rate", Value = 32)]
		Tip_1_Rate = 32,
		[global::ProtoBuf.ProtoEnum(Name = "Tip_Dunk_Rate", Value = 33)]
		Tip_Dunk_Rate = 33,
		[global::ProtoBuf.ProtoEnum(Name = "MiddleDunk_Distance", Value = 34)]
		MiddleDunk_Distance = 34,
		[global::ProtoBuf.ProtoEnum(Name = "IndirectAttack_Speed", Value = 35)]
		IndirectAttack_Speed = 35,
		[global::ProtoBuf.ProtoEnum(Name = "Defense_Speed", Value = 36)]
		Defense_Speed = 36,
		[global::ProtoBuf.ProtoEnum(Name = "DirectAttack_Speed", Value = 37)]
		DirectAttack_Speed = 37,
		[global::ProtoBuf.ProtoEnum(Name = "Pass_Speed", Value = 38)]
		Pass_Speed = 38,
		[global::ProtoBuf.ProtoEnum(Name = "Interfere_Speed", Value = 39)]
		Interfere_Speed = 39,
		[global::ProtoBuf.ProtoEnum(Name = "Interfere_Success_Rate", Value = 40)]
		Interfere_Success_Rate = 40,
		[global::ProtoBuf.ProtoEnum(Name = "Pass_Success_Rate", Value = 41)]
		Pass_Success_Rate = 41,
		[global::ProtoBuf.ProtoEnum(Name = "Steal_Speed", Value = 42)]
		Steal_Speed = 42,
		[global::ProtoBuf.ProtoEnum(Name = "Intercept_Success_Rate", Value = 43)]
		Intercept_Success_Rate = 43,
		[global::ProtoBuf.ProtoEnum(Name = "Steal_Rate", Value = 44)]
		Steal_Rate = 44,
		[global::ProtoBuf.ProtoEnum(Name = "DriveIn_Speed", Value = 45)]
		DriveIn_Speed = 45,
		[global::ProtoBuf.ProtoEnum(Name = "BoxOut_Speed", Value = 46)]
		BoxOut_Speed = 46,
		[global::ProtoBuf.ProtoEnum(Name = "NicePass_Rate", Value = 47)]
		NicePass_Rate = 47,
		[global::ProtoBuf.ProtoEnum(Name = "JumpCatch_Height", Value = 48)]
		JumpCatch_Height = 48,
		[global::ProtoBuf.ProtoEnum(Name = "JumpCatch_Distance", Value = 49)]
		JumpCatch_Distance = 49,
		/// <summary>
		/// Card_BEGIN, at 100, marks where the Card_ numbers start, and every Card_ member after it
		/// is above 100. Subtracting 100 does not give the matching base member. For example,
		/// Card_Close_Success_Rate is 102 while Close_Success_Rate is 4. Likewise,
		/// Card_TwoPoint_Resist_Rate is 108 while TwoPoint_Resist_Rate is 11. Any mapping between
		/// the two sets has to name members one by one.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name = "Card_BEGIN", Value = 100)]
		Card_BEGIN = 100,
		/// <summary>
		/// Card_Dunk_Release_Rate at 101 and Dunk_Release_Rate at 1 differ by exactly 100, but this
		/// holds by chance for the first pair only. Card_Close_Success_Rate, the next member,
		/// already breaks it.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name = "Card_Dunk_Release_Rate", Value = 101)]
		Card_Dunk_Release_Rate = 101,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Close_Success_Rate", Value = 102)]
		Card_Close_Success_Rate = 102,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Dunk_Resist_Rate", Value = 103)]
		Card_Dunk_Resist_Rate = 103,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Layup_Resist_Rate", Value = 104)]
		Card_Layup_Resist_Rate = 104,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Close_Resist_Rate", Value = 105)]
		Card_Close_Resist_Rate = 105,
		[global::ProtoBuf.ProtoEnum(Name = "Card_TwoPoint_Success_Rate", Value = 106)]
		Card_TwoPoint_Success_Rate = 106,
		[global::ProtoBuf.ProtoEnum(Name = "Card_ThreePoint_Success_Rate", Value = 107)]
		Card_ThreePoint_Success_Rate = 107,
		[global::ProtoBuf.ProtoEnum(Name = "Card_TwoPoint_Resist_Rate", Value = 108)]
		Card_TwoPoint_Resist_Rate = 108,
		[global::ProtoBuf.ProtoEnum(Name = "Card_SuperLong_Success_Rate", Value = 109)]
		Card_SuperLong_Success_Rate = 109,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Hook_Success_Rate", Value = 110)]
		Card_Hook_Success_Rate = 110,
		[global::ProtoBuf.ProtoEnum(Name = "Card_FadeAway2_Success_Rate", Value = 111)]
		Card_FadeAway2_Success_Rate = 111,
		[global::ProtoBuf.ProtoEnum(Name = "Card_FadeAway3_Success_Rate", Value = 112)]
		Card_FadeAway3_Success_Rate = 112,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Rebound_Height", Value = 113)]
		Card_Rebound_Height = 113,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Rebound_Distance", Value = 114)]
		Card_Rebound_Distance = 114,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Steal_Resist_Rate", Value = 115)]
		Card_Steal_Resist_Rate = 115,
		[global::ProtoBuf.ProtoEnum(Name = "Card_BoxOut_Resist_Rate", Value = 116)]
		Card_BoxOut_Resist_Rate = 116,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Collision_Resist_Rate", Value = 117)]
		Card_Collision_Resist_Rate = 117,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Block_1_Rate", Value = 118)]
		Card_Block_1_Rate = 118,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Block_Dunk_Rate", Value = 119)]
		Card_Block_Dunk_Rate = 119,
		[global::ProtoBuf.ProtoEnum(Name = "Card_BackDown_Resist_Rate", Value = 120)]
		Card_BackDown_Resist_Rate = 120,
		[global::ProtoBuf.ProtoEnum(Name = "Card_DriveIn_Resist_Rate", Value = 121)]
		Card_DriveIn_Resist_Rate = 121,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Intercept_Resist_Rate", Value = 122)]
		Card_Intercept_Resist_Rate = 122,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Screen_Success_Rate", Value = 123)]
		Card_Screen_Success_Rate = 123,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Screen_Escape_Rate", Value = 124)]
		Card_Screen_Escape_Rate = 124,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Interfere_Success_Rate", Value = 125)]
		Card_Interfere_Success_Rate = 125,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Pass_Success_Rate", Value = 126)]
		Card_Pass_Success_Rate = 126,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Intercept_Success_Rate", Value = 127)]
		Card_Intercept_Success_Rate = 127,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Steal_Rate", Value = 128)]
		Card_Steal_Rate = 128,
		[global::ProtoBuf.ProtoEnum(Name = "Card_NicePass_Rate", Value = 129)]
		Card_NicePass_Rate = 129,
		[global::ProtoBuf.ProtoEnum(Name = "Card_TipIn_Rate", Value = 130)]
		Card_TipIn_Rate = 130,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Tip_1_Rate", Value = 131)]
		Card_Tip_1_Rate = 131,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Tip_Dunk_Rate", Value = 132)]
		Card_Tip_Dunk_Rate = 132,
		/// <summary>
		/// Card_Steal_ToHand_Rate, Card_Move_LossBall_Rate, Card_Drive_LossBall_Rate and
		/// Card_PassLong_Success_Rate, values 133 to 136, have no base member of the same name
		/// below 100.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name = "Card_Steal_ToHand_Rate", Value = 133)]
		Card_Steal_ToHand_Rate = 133,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Move_LossBall_Rate", Value = 134)]
		Card_Move_LossBall_Rate = 134,
		[global::ProtoBuf.ProtoEnum(Name = "Card_Drive_LossBall_Rate", Value = 135)]
		Card_Drive_LossBall_Rate = 135,
		[global::ProtoBuf.ProtoEnum(Name = "Card_PassLong_Success_Rate", Value = 136)]
		Card_PassLong_Success_Rate = 136,
		/// <summary>
		/// Card_ThreePoint_Resist_Rate, at 137, comes after the Card_ members that have no base
		/// counterpart, even though a base ThreePoint_Resist_Rate exists at 12. New Card_ members
		/// should continue from 138 rather than be inserted by meaning, because inserting would
		/// shift numbers already in use.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name = "Card_ThreePoint_Resist_Rate", Value = 137)]
		Card_ThreePoint_Resist_Rate = 137,
	}

	/// <summary>
	/// Camera movie kinds, laid out in blocks of a hundred, each closed by an _END member at the
	/// top of its block. The game-start shots run 1 to 6 below 100, end-game shots 101 to 102 below
	/// 200, single highlights 201 to 203 below 300, team highlights 301 to 302 below 400,
	/// shot-follow and close-up kinds 401 to 499 below 500, and addition shots 501 to 502 below
	/// 600.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "MovieType")]
	public enum MovieType
	{
			
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_NONE", Value = 0)]
		MOVIE_TYPE_NONE = 0,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_BEGINGAME1", Value = 1)]
		MOVIE_TYPE_BEGINGAME1 = 1,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_BEGINGAME2", Value = 2)]
		MOVIE_TYPE_BEGINGAME2 = 2,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_BEGINGAME3", Value = 3)]
		MOVIE_TYPE_BEGINGAME3 = 3,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_BEGINGAME4", Value = 4)]
		MOVIE_TYPE_BEGINGAME4 = 4,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_BEGINGAME5", Value = 5)]
		MOVIE_TYPE_BEGINGAME5 = 5,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_BEGINGAME6", Value = 6)]
		MOVIE_TYPE_BEGINGAME6 = 6,
		/// <summary>
		/// MOVIE_TYPE_BEGINGAME_END is 100, which is above every begin-game member (1 to 6) and
		/// below the first end-game member (101). A new begin-game member must take a value from 7
		/// to 99 for this layout to hold.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_BEGINGAME_END", Value = 100)]
		MOVIE_TYPE_BEGINGAME_END = 100,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_ENDGAME1", Value = 101)]
		MOVIE_TYPE_ENDGAME1 = 101,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_ENDGAME2", Value = 102)]
		MOVIE_TYPE_ENDGAME2 = 102,
		/// <summary>
		/// Each _END value is also the base of the next block. ENDGAME_END is 200 and the first
		/// single highlight is 201, so a value v belongs to the single-highlight block when 200
		/// &lt; v &lt; 300.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_ENDGAME_END", Value = 200)]
		MOVIE_TYPE_ENDGAME_END = 200,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_SIGLE_HIGH1", Value = 201)]
		MOVIE_TYPE_SIGLE_HIGH1 = 201,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_SIGLE_HIGH2", Value = 202)]
		MOVIE_TYPE_SIGLE_HIGH2 = 202,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_SIGLE_HIGH3", Value = 203)]
		MOVIE_TYPE_SIGLE_HIGH3 = 203,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_SIGLE_HIGH_END", Value = 300)]
		MOVIE_TYPE_SIGLE_HIGH_END = 300,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_TEAM_HIGH1", Value = 301)]
		MOVIE_TYPE_TEAM_HIGH1 = 301,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_TEAM_HIGH2", Value = 302)]
		MOVIE_TYPE_TEAM_HIGH2 = 302,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_TEAM_HIGH_END", Value = 400)]
		MOVIE_TYPE_TEAM_HIGH_END = 400,
		/// <summary>
		/// Values 401 to 414 are consecutive. MOVIE_TYPE_ALLYOOP at 414 is the last of them before
		/// the gap that runs up to 490.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_THREEPT_ADVANCING", Value = 401)]
		MOVIE_TYPE_THREEPT_ADVANCING = 401,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_OVERLOOK_FOLLOW1", Value = 402)]
		MOVIE_TYPE_OVERLOOK_FOLLOW1 = 402,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_OVERLOOK_FOLLOW2", Value = 403)]
		MOVIE_TYPE_OVERLOOK_FOLLOW2 = 403,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_SIDELOOK", Value = 404)]
		MOVIE_TYPE_SIDELOOK = 404,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_FOLLOW", Value = 405)]
		MOVIE_TYPE_FOLLOW = 405,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_OVERLOOK_WIDE", Value = 406)]
		MOVIE_TYPE_OVERLOOK_WIDE = 406,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_REPEAT", Value = 407)]
		MOVIE_TYPE_REPEAT = 407,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_OVERLOOK", Value = 408)]
		MOVIE_TYPE_OVERLOOK = 408,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_LOOKUP_FIXEDPT", Value = 409)]
		MOVIE_TYPE_LOOKUP_FIXEDPT = 409,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_OVERLOOK_FIXEDPT", Value = 410)]
		MOVIE_TYPE_OVERLOOK_FIXEDPT = 410,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_THREEPT_CLOSEUP", Value = 411)]
		MOVIE_TYPE_THREEPT_CLOSEUP = 411,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_BUCKLEUP", Value = 412)]
		MOVIE_TYPE_BUCKLEUP = 412,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_LAYUP", Value = 413)]
		MOVIE_TYPE_LAYUP = 413,
        [global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_ALLYOOP", Value = 414)]
        MOVIE_TYPE_ALLYOOP = 414,
        /// <summary>
        /// Ten members, MOVIE_TYPE_Test_0 to MOVIE_TYPE_Test_9, take 490 to 499. They sit at the
        /// top of the block below CLOSEUP_END, so the only free values left in that block are 415
        /// to 489.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_Test_0", Value = 490)]
		MOVIE_TYPE_Test_0 = 490,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_Test_1", Value = 491)]
		MOVIE_TYPE_Test_1 = 491,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_Test_2", Value = 492)]
		MOVIE_TYPE_Test_2 = 492,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_Test_3", Value = 493)]
		MOVIE_TYPE_Test_3 = 493,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_Test_4", Value = 494)]
		MOVIE_TYPE_Test_4 = 494,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_Test_5", Value = 495)]
		MOVIE_TYPE_Test_5 = 495,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_Test_6", Value = 496)]
		MOVIE_TYPE_Test_6 = 496,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_Test_7", Value = 497)]
		MOVIE_TYPE_Test_7 = 497,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_Test_8", Value = 498)]
		MOVIE_TYPE_Test_8 = 498,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_Test_9", Value = 499)]
		MOVIE_TYPE_Test_9 = 499,
		/// <summary>
		/// MOVIE_TYPE_CLOSEUP_END, at 500, closes the block from 401 upward, which includes the ten
		/// Test members.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_CLOSEUP_END", Value = 500)]
		MOVIE_TYPE_CLOSEUP_END = 500,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_ADDTION1", Value = 501)]
		MOVIE_TYPE_ADDTION1 = 501,
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_ADDTION2", Value = 502)]
		MOVIE_TYPE_ADDTION2 = 502,
		/// <summary>
		/// MOVIE_TYPE_ADDTION_END, at 600, is the highest movie value in this file. New additions
		/// must stay between 503 and 599 to remain inside this block.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name = "MOVIE_TYPE_ADDTION_END", Value = 600)]
		MOVIE_TYPE_ADDTION_END = 600,
	}

    /// <summary>
    /// Rotation steps. ROTATE_0 is 0 and the default value. Left turns of 45, 90, 135 and 180
    /// degrees are 1 to 4, and right turns of the same sizes are 5 to 8. ROTATE_180_LEFT (4) and
    /// ROTATE_180_RIGHT (8) are distinct values even though their angles have the same size, so
    /// code comparing values treats them as different steps.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "RotateEnum")]
    public enum RotateEnum
    {
        [global::ProtoBuf.ProtoEnum(Name = "ROTATE_0", Value = 0)]
        ROTATE_0 = 0,
        [global::ProtoBuf.ProtoEnum(Name = "ROTATE_45_LEFT", Value = 1)]
        ROTATE_45_LEFT = 1,
        [global::ProtoBuf.ProtoEnum(Name = "ROTATE_90_LEFT", Value = 2)]
        ROTATE_90_LEFT = 2,
        [global::ProtoBuf.ProtoEnum(Name = "ROTATE_135_LEFT", Value = 3)]
        ROTATE_135_LEFT = 3,
        [global::ProtoBuf.ProtoEnum(Name = "ROTATE_180_LEFT", Value = 4)]
        ROTATE_180_LEFT = 4,
        /// <summary>
        /// A right turn's value is the left turn of the same angle plus 4. For example,
        /// ROTATE_90_LEFT is 2 and ROTATE_90_RIGHT is 6.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "ROTATE_45_RIGHT", Value = 5)]
        ROTATE_45_RIGHT = 5,         
        [global::ProtoBuf.ProtoEnum(Name = "ROTATE_90_RIGHT", Value = 6)]
        ROTATE_90_RIGHT = 6, 
        [global::ProtoBuf.ProtoEnum(Name = "ROTATE_135_RIGHT", Value = 7)]
        ROTATE_135_RIGHT = 7,  
        [global::ProtoBuf.ProtoEnum(Name = "ROTATE_180_RIGHT", Value = 8)]
        ROTATE_180_RIGHT = 8,
        /// <summary>
        /// RotateLeft (9) and ClockWsie (10) are the only members in this file without a ProtoEnum
        /// attribute, so no wire name or value is set for them explicitly. They follow the naming
        /// style of C# identifiers rather than the upper-case style of the members above them.
        /// </summary>
        RotateLeft = 9,
        ClockWsie = 10,
    }
}
