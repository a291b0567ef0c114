                        /*
                         * Defines the set of numeric codes that name each character skill or
                         * animation state, in a form protobuf-net can write and read as part of
                         * message contracts in the Cmd namespace. The enum has no methods or
                         * state. Other contract types hold it as a field, and on the wire it
                         * travels as its integer value. Each member's ProtoEnum attribute repeats
                         * its identifier and number, so the wire number is fixed even if member
                         * declarations are reordered. Changing any Value changes what older or
                         * newer peers read for that member, while adding new members with unused
                         * numbers leaves existing traffic readable.
                         */
                        using ProtoBuf;

                    namespace Cmd{
                    			/// <summary>
                    			/// The contract name given here matches the C# type name, so schema
                    			/// output from protobuf-net names the enum the same way code does.
                    			/// The underlying type is the default int. The largest value below
                    			/// is 1990508, well under int.MaxValue, so no member needs a wider
                    			/// base type.
                    			/// </summary>
                    			[global::ProtoBuf.ProtoContract(Name=@"CharSkillTypeEnum")]
			public enum CharSkillTypeEnum
			{
				
				/// <summary>
				/// None is zero, so it is what default(CharSkillTypeEnum), a new array slot or an
				/// unset field of this type holds. Code that checks for "no skill" can compare
				/// against None. As a varint, zero takes one byte, while every other member here
				/// lies between 1010101 and 1990508 and so takes three bytes. For example, 1010101
				/// is above 16383, the most two varint bytes can hold, and 1990508 is below
				/// 2097151, the most three bytes can hold.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"None", Value=0)]
				None = 0,
				/// <summary>
				/// The Stand members form one consecutive run, 1010101 through 1010108. New members
				/// placed in this run must take a number not already used, because two identifiers
				/// sharing one value would make the wire number ambiguous when read back and make
				/// Enum.ToString return only one of the names.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"StandNone", Value=1010101)]
				StandNone = 1010101,
				[global::ProtoBuf.ProtoEnum(Name=@"StandLeft", Value=1010102)]
				StandLeft = 1010102,
				[global::ProtoBuf.ProtoEnum(Name=@"StandRight", Value=1010103)]
				StandRight = 1010103,
				[global::ProtoBuf.ProtoEnum(Name=@"StandBoth", Value=1010104)]
				StandBoth = 1010104,
				[global::ProtoBuf.ProtoEnum(Name=@"StandProtect", Value=1010105)]
				StandProtect = 1010105,
				[global::ProtoBuf.ProtoEnum(Name=@"StandBothLiftBall", Value=1010106)]
				StandBothLiftBall = 1010106,
				[global::ProtoBuf.ProtoEnum(Name=@"StandDefence", Value=1010107)]
				StandDefence = 1010107,
				/// <summary>
				/// StandGyrate closes the 10101xx run at 1010108. The next member jumps to 1020101,
				/// so the values between are unused by this enum.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"StandGyrate", Value=1010108)]
				StandGyrate = 1010108,
				/// <summary>
				/// The Move members and the following Collision members share one consecutive run,
				/// 1020101 through 1020111, even though their identifiers start differently.
				/// Grouping members by value range and grouping them by name prefix therefore give
				/// different sets here.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"MoveNoBall", Value=1020101)]
				MoveNoBall = 1020101,
				[global::ProtoBuf.ProtoEnum(Name=@"MoveLeftBall", Value=1020102)]
				MoveLeftBall = 1020102,
				[global::ProtoBuf.ProtoEnum(Name=@"MoveRightBall", Value=1020103)]
				MoveRightBall = 1020103,
				[global::ProtoBuf.ProtoEnum(Name=@"MoveDefenceForward", Value=1020104)]
				MoveDefenceForward = 1020104,
				[global::ProtoBuf.ProtoEnum(Name=@"MoveDefenceBackward", Value=1020105)]
				MoveDefenceBackward = 1020105,
				[global::ProtoBuf.ProtoEnum(Name=@"MoveDefenceLeftward", Value=1020106)]
				MoveDefenceLeftward = 1020106,
				[global::ProtoBuf.ProtoEnum(Name=@"MoveDefenceRightward", Value=1020107)]
				MoveDefenceRightward = 1020107,
				/// <summary>
				/// CollisionStandPush and the three members after it carry the Collision prefix but
				/// sit in the 10201xx run with the Move members, not in the 12601xx run used by the
				/// later Collision members.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionStandPush", Value=1020108)]
				CollisionStandPush = 1020108,
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionStandKick", Value=1020109)]
				CollisionStandKick = 1020109,
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionHasBallPushLeft", Value=1020110)]
				CollisionHasBallPushLeft = 1020110,
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionHasBallPushRight", Value=1020111)]
				CollisionHasBallPushRight = 1020111,
				/// <summary>
				/// The CatchPass members run 1030101 through 1030105. CatchPassFail sits between
				/// two successful catch variants in numeric order, so a numeric range over this run
				/// includes it.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"CatchPassFrontMiddle", Value=1030101)]
				CatchPassFrontMiddle = 1030101,
				[global::ProtoBuf.ProtoEnum(Name=@"CatchPassFail", Value=1030102)]
				CatchPassFail = 1030102,
				[global::ProtoBuf.ProtoEnum(Name=@"CatchPassMoveFront", Value=1030103)]
				CatchPassMoveFront = 1030103,
				[global::ProtoBuf.ProtoEnum(Name=@"CatchPassMoveLeft", Value=1030104)]
				CatchPassMoveLeft = 1030104,
				[global::ProtoBuf.ProtoEnum(Name=@"CatchPassMoveRight", Value=1030105)]
				CatchPassMoveRight = 1030105,
				/// <summary>
				/// The Pass members are split into four sub-runs: 1040101 to 1040105, 1040201 to
				/// 1040208, 1040301 to 1040308 and 1040401 to 1040408. Each sub-run restarts its
				/// last two digits at 01.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"PassNormal", Value=1040101)]
				PassNormal = 1040101,
				[global::ProtoBuf.ProtoEnum(Name=@"PassNormalLeft", Value=1040102)]
				PassNormalLeft = 1040102,
				[global::ProtoBuf.ProtoEnum(Name=@"PassNormalRight", Value=1040103)]
				PassNormalRight = 1040103,
				[global::ProtoBuf.ProtoEnum(Name=@"PassNormalBack", Value=1040104)]
				PassNormalBack = 1040104,
				[global::ProtoBuf.ProtoEnum(Name=@"PassNormalHigh", Value=1040105)]
				PassNormalHigh = 1040105,
				/// <summary>
				/// This sub-run starts at 1040201, right after PassNormalHigh at 1040105, leaving
				/// 1040106 through 1040200 unused.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"PassKobeMoveFront", Value=1040201)]
				PassKobeMoveFront = 1040201,
				[global::ProtoBuf.ProtoEnum(Name=@"PassKobeMoveLeft", Value=1040202)]
				PassKobeMoveLeft = 1040202,
				[global::ProtoBuf.ProtoEnum(Name=@"PassKobeMoveRight", Value=1040203)]
				PassKobeMoveRight = 1040203,
				[global::ProtoBuf.ProtoEnum(Name=@"PassKobeMoveBack", Value=1040204)]
				PassKobeMoveBack = 1040204,
				[global::ProtoBuf.ProtoEnum(Name=@"PassKobeMoveHighFront", Value=1040205)]
				PassKobeMoveHighFront = 1040205,
				[global::ProtoBuf.ProtoEnum(Name=@"PassKobeMoveHighLeft", Value=1040206)]
				PassKobeMoveHighLeft = 1040206,
				[global::ProtoBuf.ProtoEnum(Name=@"PassKobeMoveHighRight", Value=1040207)]
				PassKobeMoveHighRight = 1040207,
				[global::ProtoBuf.ProtoEnum(Name=@"PassKobeMoveHighBack", Value=1040208)]
				PassKobeMoveHighBack = 1040208,
				/// <summary>
				/// These eight members, 1040301 to 1040308, pair four directions with the two
				/// DirveIn sides. The identifiers keep the spelling used in their ProtoEnum names,
				/// so both must change together if ever renamed, or the contract name and the C#
				/// name drift apart.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"PassFrontDirveInLeft", Value=1040301)]
				PassFrontDirveInLeft = 1040301,
				[global::ProtoBuf.ProtoEnum(Name=@"PassBackDirveInLeft", Value=1040302)]
				PassBackDirveInLeft = 1040302,
				[global::ProtoBuf.ProtoEnum(Name=@"PassLeftDirveInLeft", Value=1040303)]
				PassLeftDirveInLeft = 1040303,
				[global::ProtoBuf.ProtoEnum(Name=@"PassRightDirveInLeft", Value=1040304)]
				PassRightDirveInLeft = 1040304,
				[global::ProtoBuf.ProtoEnum(Name=@"PassFrontDirveInRight", Value=1040305)]
				PassFrontDirveInRight = 1040305,
				[global::ProtoBuf.ProtoEnum(Name=@"PassBackDirveInRight", Value=1040306)]
				PassBackDirveInRight = 1040306,
				[global::ProtoBuf.ProtoEnum(Name=@"PassLeftDirveInRight", Value=1040307)]
				PassLeftDirveInRight = 1040307,
				[global::ProtoBuf.ProtoEnum(Name=@"PassRightDirveInRight", Value=1040308)]
				PassRightDirveInRight = 1040308,
				/// <summary>
				/// The PassFakeLayup members take 1040401 through 1040408, the Near variants first
				/// and then the Far variants.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"PassFakeLayupNearFront", Value=1040401)]
				PassFakeLayupNearFront = 1040401,
				[global::ProtoBuf.ProtoEnum(Name=@"PassFakeLayupNearBack", Value=1040402)]
				PassFakeLayupNearBack = 1040402,
				[global::ProtoBuf.ProtoEnum(Name=@"PassFakeLayupNearLeft", Value=1040403)]
				PassFakeLayupNearLeft = 1040403,
				[global::ProtoBuf.ProtoEnum(Name=@"PassFakeLayupNearRight", Value=1040404)]
				PassFakeLayupNearRight = 1040404,
				[global::ProtoBuf.ProtoEnum(Name=@"PassFakeLayupFarFront", Value=1040405)]
				PassFakeLayupFarFront = 1040405,
				[global::ProtoBuf.ProtoEnum(Name=@"PassFakeLayupFarBack", Value=1040406)]
				PassFakeLayupFarBack = 1040406,
				[global::ProtoBuf.ProtoEnum(Name=@"PassFakeLayupFarLeft", Value=1040407)]
				PassFakeLayupFarLeft = 1040407,
				[global::ProtoBuf.ProtoEnum(Name=@"PassFakeLayupFarRight", Value=1040408)]
				PassFakeLayupFarRight = 1040408,
				/// <summary>
				/// The Shoot members begin a range that runs from 1050101 up to 1050702. The first
				/// sub-run, 1050101 to 1050111, holds eleven members and is the longest in this
				/// range.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"ShootNear", Value=1050101)]
				ShootNear = 1050101,
				[global::ProtoBuf.ProtoEnum(Name=@"ShootNearFake", Value=1050102)]
				ShootNearFake = 1050102,
				[global::ProtoBuf.ProtoEnum(Name=@"ShootNormal", Value=1050103)]
				ShootNormal = 1050103,
				[global::ProtoBuf.ProtoEnum(Name=@"ShootNormalFake", Value=1050104)]
				ShootNormalFake = 1050104,
				[global::ProtoBuf.ProtoEnum(Name=@"ShootSuperFar", Value=1050105)]
				ShootSuperFar = 1050105,
				[global::ProtoBuf.ProtoEnum(Name=@"ShootNegativeNearLeft", Value=1050106)]
				ShootNegativeNearLeft = 1050106,
				[global::ProtoBuf.ProtoEnum(Name=@"ShootNegativeNearRight", Value=1050107)]
				ShootNegativeNearRight = 1050107,
				[global::ProtoBuf.ProtoEnum(Name=@"ShootNegativeMiddleLeft", Value=1050108)]
				ShootNegativeMiddleLeft = 1050108,
				[global::ProtoBuf.ProtoEnum(Name=@"ShootNegativeMiddleRight", Value=1050109)]
				ShootNegativeMiddleRight = 1050109,
				[global::ProtoBuf.ProtoEnum(Name=@"ShootCloseUp", Value=1050110)]
				ShootCloseUp = 1050110,
				[global::ProtoBuf.ProtoEnum(Name=@"ShootObstruct", Value=1050111)]
				ShootObstruct = 1050111,
				/// <summary>
				/// From here the Shoot range uses mostly short sub-runs: ShootHook alone at
				/// 1050201, ShootMidFadeway alone at 1050301 and Shoot3PTFadeway alone at 1050401.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"ShootHook", Value=1050201)]
				ShootHook = 1050201,
				[global::ProtoBuf.ProtoEnum(Name=@"ShootMidFadeway", Value=1050301)]
				ShootMidFadeway = 1050301,
				[global::ProtoBuf.ProtoEnum(Name=@"Shoot3PTFadeway", Value=1050401)]
				Shoot3PTFadeway = 1050401,
				/// <summary>
				/// Four members, 1050501 to 1050504, list the Far pair before the Near pair.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"ShootFakeAroundFarLeft", Value=1050501)]
				ShootFakeAroundFarLeft = 1050501,
				[global::ProtoBuf.ProtoEnum(Name=@"ShootFakeAroundFarRight", Value=1050502)]
				ShootFakeAroundFarRight = 1050502,
				[global::ProtoBuf.ProtoEnum(Name=@"ShootFakeAroundNearLeft", Value=1050503)]
				ShootFakeAroundNearLeft = 1050503,
				[global::ProtoBuf.ProtoEnum(Name=@"ShootFakeAroundNearRight", Value=1050504)]
				ShootFakeAroundNearRight = 1050504,
				/// <summary>
				/// Each of these two sub-runs, 10506xx and 10507xx, pairs a shot with its Fake
				/// variant at the next number, so 1050601 and 1050602 belong together, as do
				/// 1050701 and 1050702.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"ShootKobeBack3Point", Value=1050601)]
				ShootKobeBack3Point = 1050601,
				[global::ProtoBuf.ProtoEnum(Name=@"ShootKobeBack3PointFake", Value=1050602)]
				ShootKobeBack3PointFake = 1050602,
				[global::ProtoBuf.ProtoEnum(Name=@"ShootNormal3Point", Value=1050701)]
				ShootNormal3Point = 1050701,
				[global::ProtoBuf.ProtoEnum(Name=@"ShootNormal3PointFake", Value=1050702)]
				ShootNormal3PointFake = 1050702,
				/// <summary>
				/// StealIn members use 1060101, 1060102 and 1060201. StealOut members follow in
				/// their own range, 1070101 to 1070103, so the two directions do not share a range.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"StealInNormal", Value=1060101)]
				StealInNormal = 1060101,
				[global::ProtoBuf.ProtoEnum(Name=@"StealInTussled", Value=1060102)]
				StealInTussled = 1060102,
				[global::ProtoBuf.ProtoEnum(Name=@"StealInFlash", Value=1060201)]
				StealInFlash = 1060201,
				[global::ProtoBuf.ProtoEnum(Name=@"StealOutNormal", Value=1070101)]
				StealOutNormal = 1070101,
				[global::ProtoBuf.ProtoEnum(Name=@"StealOutDumpBall", Value=1070102)]
				StealOutDumpBall = 1070102,
				[global::ProtoBuf.ProtoEnum(Name=@"StealOutTussled", Value=1070103)]
				StealOutTussled = 1070103,
				/// <summary>
				/// The CatchPickUp and CatchMovePickUp members take 1080101 to 1080103. The catch
				/// members of this enum are spread over three separate ranges: 10301xx, 10801xx and
				/// 12501xx.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"CatchPickUpBallFloor", Value=1080101)]
				CatchPickUpBallFloor = 1080101,
				[global::ProtoBuf.ProtoEnum(Name=@"CatchMovePickUpMiddle", Value=1080102)]
				CatchMovePickUpMiddle = 1080102,
				[global::ProtoBuf.ProtoEnum(Name=@"CatchMovePickUpHigh", Value=1080103)]
				CatchMovePickUpHigh = 1080103,
				/// <summary>
				/// The DirveIn members start at 1100101. No member of this enum uses a value from
				/// 1080104 to 1100100, so that gap is open for new members without touching
				/// existing numbers.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInLeftVictory", Value=1100101)]
				DirveInLeftVictory = 1100101,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInRightVictory", Value=1100102)]
				DirveInRightVictory = 1100102,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInUnderLeftNormal", Value=1100103)]
				DirveInUnderLeftNormal = 1100103,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInUnderRightNormal", Value=1100104)]
				DirveInUnderRightNormal = 1100104,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInUnderReady", Value=1100105)]
				DirveInUnderReady = 1100105,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInPowerDirbbleReady", Value=1100106)]
				DirveInPowerDirbbleReady = 1100106,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInPowerDirbbleRight", Value=1100107)]
				DirveInPowerDirbbleRight = 1100107,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInPowerDirbbleLeft", Value=1100108)]
				DirveInPowerDirbbleLeft = 1100108,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInLeftFakeLeft", Value=1100201)]
				DirveInLeftFakeLeft = 1100201,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInLeftFakeRight", Value=1100202)]
				DirveInLeftFakeRight = 1100202,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInLeftFakeBack", Value=1100203)]
				DirveInLeftFakeBack = 1100203,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInRightFakeRight", Value=1100204)]
				DirveInRightFakeRight = 1100204,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInRightFakeLeft", Value=1100205)]
				DirveInRightFakeLeft = 1100205,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInRightFakeBack", Value=1100206)]
				DirveInRightFakeBack = 1100206,
				/// <summary>
				/// Declaration order here differs from numeric order: 1100301, 1100303, 1100302,
				/// 1100304. protobuf-net matches members by Value, so the order does not affect the
				/// wire. However, Enum.GetValues returns members sorted by value, so code iterating
				/// it sees DirveInPowerRightFakeLeft before DirveInPowerLeftFakeLeft, unlike the
				/// source order.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInPowerLeftFakeRight", Value=1100301)]
				DirveInPowerLeftFakeRight = 1100301,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInPowerLeftFakeLeft", Value=1100303)]
				DirveInPowerLeftFakeLeft = 1100303,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInPowerRightFakeLeft", Value=1100302)]
				DirveInPowerRightFakeLeft = 1100302,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInPowerRightFakeRight", Value=1100304)]
				DirveInPowerRightFakeRight = 1100304,
				/// <summary>
				/// The two Swap2 members take 1100401 and 1100402, and the six FakeSwap2 members
				/// take 1100501 to 1100506, three per side.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInSwap2Left", Value=1100401)]
				DirveInSwap2Left = 1100401,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInSwap2Right", Value=1100402)]
				DirveInSwap2Right = 1100402,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInFakeSwap2LeftLeft", Value=1100501)]
				DirveInFakeSwap2LeftLeft = 1100501,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInFakeSwap2LeftRight", Value=1100502)]
				DirveInFakeSwap2LeftRight = 1100502,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInFakeSwap2LeftBack", Value=1100503)]
				DirveInFakeSwap2LeftBack = 1100503,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInFakeSwap2RightRihgt", Value=1100504)]
				DirveInFakeSwap2RightRihgt = 1100504,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInFakeSwap2RightLeft", Value=1100505)]
				DirveInFakeSwap2RightLeft = 1100505,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInFakeSwap2RightBack", Value=1100506)]
				DirveInFakeSwap2RightBack = 1100506,
				/// <summary>
				/// DirveInBackVictory stands alone at 1100601. The URTurn members then take 1100701
				/// to 1100704.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInBackVictory", Value=1100601)]
				DirveInBackVictory = 1100601,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInURTurnNearLeft", Value=1100701)]
				DirveInURTurnNearLeft = 1100701,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInURTurnFarLeft", Value=1100702)]
				DirveInURTurnFarLeft = 1100702,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInURTurnNearRight", Value=1100703)]
				DirveInURTurnNearRight = 1100703,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInURTurnFarRight", Value=1100704)]
				DirveInURTurnFarRight = 1100704,
				/// <summary>
				/// Declared first but numbered last of its group: 1100803 comes before 1100801 and
				/// 1100802. As above, serialization uses Value only, while Enum.GetValues and
				/// sorted lists place DirveInInBackDownReady after the Left and Right members.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInInBackDownReady", Value=1100803)]
				DirveInInBackDownReady = 1100803,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInInBackDownLeft", Value=1100801)]
				DirveInInBackDownLeft = 1100801,
				[global::ProtoBuf.ProtoEnum(Name=@"DirveInInBackDownRight", Value=1100802)]
				DirveInInBackDownRight = 1100802,
				/// <summary>
				/// The Block members run from 1110101 to 1110601. The first sub-run, 1110101 to
				/// 1110109, mixes the numbered Victory variants with the four side-and-distance
				/// variants.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"BlockNormalVictory", Value=1110101)]
				BlockNormalVictory = 1110101,
				[global::ProtoBuf.ProtoEnum(Name=@"BlockNormalVictory2", Value=1110102)]
				BlockNormalVictory2 = 1110102,
				[global::ProtoBuf.ProtoEnum(Name=@"BlockNormalVictory3", Value=1110103)]
				BlockNormalVictory3 = 1110103,
				[global::ProtoBuf.ProtoEnum(Name=@"BlockNormalVictory2High", Value=1110104)]
				BlockNormalVictory2High = 1110104,
				[global::ProtoBuf.ProtoEnum(Name=@"BlockNormalVictory3High", Value=1110105)]
				BlockNormalVictory3High = 1110105,
				[global::ProtoBuf.ProtoEnum(Name=@"BlockLeftNear", Value=1110106)]
				BlockLeftNear = 1110106,
				[global::ProtoBuf.ProtoEnum(Name=@"BlockLeftFar", Value=1110107)]
				BlockLeftFar = 1110107,
				[global::ProtoBuf.ProtoEnum(Name=@"BlockRightNear", Value=1110108)]
				BlockRightNear = 1110108,
				[global::ProtoBuf.ProtoEnum(Name=@"BlockRightFar", Value=1110109)]
				BlockRightFar = 1110109,
				/// <summary>
				/// Each of the next five Block members occupies its own sub-run: 1110201, 1110301,
				/// 1110401, 1110501 and 1110601.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"BlockUpStyleVictory", Value=1110201)]
				BlockUpStyleVictory = 1110201,
				[global::ProtoBuf.ProtoEnum(Name=@"BlockToStealBall", Value=1110301)]
				BlockToStealBall = 1110301,
				[global::ProtoBuf.ProtoEnum(Name=@"BlockToPassBall", Value=1110401)]
				BlockToPassBall = 1110401,
				[global::ProtoBuf.ProtoEnum(Name=@"BlockPowerVictory", Value=1110501)]
				BlockPowerVictory = 1110501,
				[global::ProtoBuf.ProtoEnum(Name=@"BlockWithHandsVictory", Value=1110601)]
				BlockWithHandsVictory = 1110601,
				/// <summary>
				/// The BlockOut members use a separate range, 1120101 to 1120104, so a range test
				/// over the Block values at 11101xx to 11106xx does not include them.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"BlockOutShootNormal", Value=1120101)]
				BlockOutShootNormal = 1120101,
				[global::ProtoBuf.ProtoEnum(Name=@"BlockOutLayUpNormal", Value=1120102)]
				BlockOutLayUpNormal = 1120102,
				[global::ProtoBuf.ProtoEnum(Name=@"BlockOutDunkToGround", Value=1120103)]
				BlockOutDunkToGround = 1120103,
				[global::ProtoBuf.ProtoEnum(Name=@"BlockOutDunkNormal", Value=1120104)]
				BlockOutDunkNormal = 1120104,
				/// <summary>
				/// The Dunk members run from 1130101 to 1131201. The first sub-run holds five
				/// members, and each later dunk style takes a sub-run of its own.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"DunkNearCenter", Value=1130101)]
				DunkNearCenter = 1130101,
				[global::ProtoBuf.ProtoEnum(Name=@"DunkNearForward", Value=1130102)]
				DunkNearForward = 1130102,
				[global::ProtoBuf.ProtoEnum(Name=@"DunkNearGuard", Value=1130103)]
				DunkNearGuard = 1130103,
				[global::ProtoBuf.ProtoEnum(Name=@"DunkMiddleNormal", Value=1130104)]
				DunkMiddleNormal = 1130104,
				[global::ProtoBuf.ProtoEnum(Name=@"DunkMiddleCenter", Value=1130105)]
				DunkMiddleCenter = 1130105,
				[global::ProtoBuf.ProtoEnum(Name=@"DunkTomahawk", Value=1130201)]
				DunkTomahawk = 1130201,
				[global::ProtoBuf.ProtoEnum(Name=@"DunkWindmill", Value=1130301)]
				DunkWindmill = 1130301,
				[global::ProtoBuf.ProtoEnum(Name=@"DunkNegative", Value=1130401)]
				DunkNegative = 1130401,
				[global::ProtoBuf.ProtoEnum(Name=@"DunkDoubleHand", Value=1130501)]
				DunkDoubleHand = 1130501,
				[global::ProtoBuf.ProtoEnum(Name=@"DunkKobeStyle", Value=1130601)]
				DunkKobeStyle = 1130601,
				[global::ProtoBuf.ProtoEnum(Name=@"DunkJayStyle", Value=1130701)]
				DunkJayStyle = 1130701,
				[global::ProtoBuf.ProtoEnum(Name=@"DunkSideways", Value=1130801)]
				DunkSideways = 1130801,
				[global::ProtoBuf.ProtoEnum(Name=@"Dunk360Degree", Value=1130901)]
				Dunk360Degree = 1130901,
				/// <summary>
				/// DunkFinished at 1131001 is followed by 1131101 and 1131201. The sub-run number
				/// keeps increasing past nine, so these values stay in order after DunkFinished.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"DunkFinished", Value=1131001)]
				DunkFinished = 1131001,
				[global::ProtoBuf.ProtoEnum(Name=@"DunkStrongPower", Value=1131101)]
				DunkStrongPower = 1131101,
				[global::ProtoBuf.ProtoEnum(Name=@"DunkBackChangeHand", Value=1131201)]
				DunkBackChangeHand = 1131201,
				/// <summary>
				/// The LayUp members take 1140101 to 1140602 in sub-runs of one to six members.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"LayUpNormal", Value=1140101)]
				LayUpNormal = 1140101,
				[global::ProtoBuf.ProtoEnum(Name=@"LayUpNormalMiddleG", Value=1140102)]
				LayUpNormalMiddleG = 1140102,
				[global::ProtoBuf.ProtoEnum(Name=@"LayUpNormalMiddleCF", Value=1140103)]
				LayUpNormalMiddleCF = 1140103,
				/// <summary>
				/// These six members, 1140201 to 1140206, list the Near G and Far G variants first
				/// and then the four CF variants in LR and RL pairs.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"LayUpKobeLRHandNearG", Value=1140201)]
				LayUpKobeLRHandNearG = 1140201,
				[global::ProtoBuf.ProtoEnum(Name=@"LayUpKobeLRHandFarG", Value=1140202)]
				LayUpKobeLRHandFarG = 1140202,
				[global::ProtoBuf.ProtoEnum(Name=@"LayUpKobeLRHandNearCFLR", Value=1140203)]
				LayUpKobeLRHandNearCFLR = 1140203,
				[global::ProtoBuf.ProtoEnum(Name=@"LayUpKobeLRHandNearCFRL", Value=1140204)]
				LayUpKobeLRHandNearCFRL = 1140204,
				[global::ProtoBuf.ProtoEnum(Name=@"LayUpKobeLRHandFarCFLR", Value=1140205)]
				LayUpKobeLRHandFarCFLR = 1140205,
				[global::ProtoBuf.ProtoEnum(Name=@"LayUpKobeLRHandFarCFRL", Value=1140206)]
				LayUpKobeLRHandFarCFRL = 1140206,
				[global::ProtoBuf.ProtoEnum(Name=@"LayUpAfterDirveIn", Value=1140301)]
				LayUpAfterDirveIn = 1140301,
				/// <summary>
				/// DunkAfterDirveIn carries the Dunk prefix but its value, 1140302, lies in the
				/// LayUp range next to LayUpAfterDirveIn. A test over the Dunk range 1130101 to
				/// 1131201 therefore does not match it.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"DunkAfterDirveIn", Value=1140302)]
				DunkAfterDirveIn = 1140302,
				[global::ProtoBuf.ProtoEnum(Name=@"LayUpFreeSFMiddle", Value=1140401)]
				LayUpFreeSFMiddle = 1140401,
				[global::ProtoBuf.ProtoEnum(Name=@"LayUpFloatingAngledDrops", Value=1140501)]
				LayUpFloatingAngledDrops = 1140501,
				[global::ProtoBuf.ProtoEnum(Name=@"LayUpFloatingAngledDropsLeft", Value=1140502)]
				LayUpFloatingAngledDropsLeft = 1140502,
				/// <summary>
				/// The two spin members end the LayUp range at 1140601 and 1140602. The next value,
				/// 1150101, begins the Rebound members.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"LayUpSpinAndFadeAwayLeft", Value=1140601)]
				LayUpSpinAndFadeAwayLeft = 1140601,
				[global::ProtoBuf.ProtoEnum(Name=@"LayUpSpinAndFadeAwayRight", Value=1140602)]
				LayUpSpinAndFadeAwayRight = 1140602,
				/// <summary>
				/// The identifier here is ReBoundNormalFront, with a capital B, while the other
				/// Rebound members use Rebound. Enum.Parse without ignoreCase and ToString
				/// comparisons are case-sensitive, so lookups by name must use this exact spelling.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"ReBoundNormalFront", Value=1150101)]
				ReBoundNormalFront = 1150101,
				[global::ProtoBuf.ProtoEnum(Name=@"ReboundNormalBack", Value=1150102)]
				ReboundNormalBack = 1150102,
				[global::ProtoBuf.ProtoEnum(Name=@"ReboundNormalLeft", Value=1150103)]
				ReboundNormalLeft = 1150103,
				[global::ProtoBuf.ProtoEnum(Name=@"ReboundNormalRight", Value=1150104)]
				ReboundNormalRight = 1150104,
				/// <summary>
				/// The Power variants, 1150201 to 1150204, list the same four directions in the
				/// same order as the Normal variants above.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"ReboundPowerFront", Value=1150201)]
				ReboundPowerFront = 1150201,
				[global::ProtoBuf.ProtoEnum(Name=@"ReboundPowerBack", Value=1150202)]
				ReboundPowerBack = 1150202,
				[global::ProtoBuf.ProtoEnum(Name=@"ReboundPowerLeft", Value=1150203)]
				ReboundPowerLeft = 1150203,
				[global::ProtoBuf.ProtoEnum(Name=@"ReboundPowerRight", Value=1150204)]
				ReboundPowerRight = 1150204,
				/// <summary>
				/// The TipIn members take their own range, 1160101 to 1160301, separate from the
				/// 11501xx and 11502xx Rebound values.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"ReboundNearTipIn1", Value=1160101)]
				ReboundNearTipIn1 = 1160101,
				[global::ProtoBuf.ProtoEnum(Name=@"ReboundNearTipIn2", Value=1160102)]
				ReboundNearTipIn2 = 1160102,
				[global::ProtoBuf.ProtoEnum(Name=@"ReboundMiddleTipIn", Value=1160103)]
				ReboundMiddleTipIn = 1160103,
				[global::ProtoBuf.ProtoEnum(Name=@"ReboundTipInDunk", Value=1160201)]
				ReboundTipInDunk = 1160201,
				[global::ProtoBuf.ProtoEnum(Name=@"ReboundTipInDunkC", Value=1160202)]
				ReboundTipInDunkC = 1160202,
				[global::ProtoBuf.ProtoEnum(Name=@"ReboundTipInDunkPowerHand", Value=1160301)]
				ReboundTipInDunkPowerHand = 1160301,
				/// <summary>
				/// The BoxOut members take 1170101 to 1170105, with the four move directions
				/// following the stand member.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"BoxOutStand", Value=1170101)]
				BoxOutStand = 1170101,
				[global::ProtoBuf.ProtoEnum(Name=@"BoxOutMoveForward", Value=1170102)]
				BoxOutMoveForward = 1170102,
				[global::ProtoBuf.ProtoEnum(Name=@"BoxOutMoveRightward", Value=1170103)]
				BoxOutMoveRightward = 1170103,
				[global::ProtoBuf.ProtoEnum(Name=@"BoxOutMoveLeftward", Value=1170104)]
				BoxOutMoveLeftward = 1170104,
				[global::ProtoBuf.ProtoEnum(Name=@"BoxOutMoveBackward", Value=1170105)]
				BoxOutMoveBackward = 1170105,
				/// <summary>
				/// The BackDown members take 1180101 to 1180106. The Victory and Lose outcomes come
				/// last, at 1180105 and 1180106.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"BackDownStand", Value=1180101)]
				BackDownStand = 1180101,
				[global::ProtoBuf.ProtoEnum(Name=@"BackDownMove", Value=1180102)]
				BackDownMove = 1180102,
				[global::ProtoBuf.ProtoEnum(Name=@"BackDownMoveWithBody", Value=1180103)]
				BackDownMoveWithBody = 1180103,
				[global::ProtoBuf.ProtoEnum(Name=@"BackDownMoveWithBodyStop", Value=1180104)]
				BackDownMoveWithBodyStop = 1180104,
				[global::ProtoBuf.ProtoEnum(Name=@"BackDownStopVictory", Value=1180105)]
				BackDownStopVictory = 1180105,
				[global::ProtoBuf.ProtoEnum(Name=@"BackDownStopLose", Value=1180106)]
				BackDownStopLose = 1180106,
				/// <summary>
				/// The Screen and screen-related Collision members share one run, 1190101 to
				/// 1190109. This is a third range holding Collision-prefixed members, besides
				/// 10201xx and 12601xx.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"ScreenStand", Value=1190101)]
				ScreenStand = 1190101,
				[global::ProtoBuf.ProtoEnum(Name=@"ScreenCollision", Value=1190102)]
				ScreenCollision = 1190102,
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionScreenGyrate", Value=1190103)]
				CollisionScreenGyrate = 1190103,
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionByScreened", Value=1190104)]
				CollisionByScreened = 1190104,
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionScreenThrough", Value=1190105)]
				CollisionScreenThrough = 1190105,
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionScreenedThrough", Value=1190106)]
				CollisionScreenedThrough = 1190106,
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionScreenSuccess", Value=1190107)]
				CollisionScreenSuccess = 1190107,
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionScreenInforLeft", Value=1190108)]
				CollisionScreenInforLeft = 1190108,
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionScreenInforRight", Value=1190109)]
				CollisionScreenInforRight = 1190109,
				/// <summary>
				/// The FaceUp members use 1200101 to 1200105 and 1200201 to 1200202.
				/// FaceUpDisturbNormal and FaceUpDisturbMove further down sit apart, at 1300101 and
				/// 1300102.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"FaceUpStand", Value=1200101)]
				FaceUpStand = 1200101,
				[global::ProtoBuf.ProtoEnum(Name=@"FaceUpMoveForward", Value=1200102)]
				FaceUpMoveForward = 1200102,
				[global::ProtoBuf.ProtoEnum(Name=@"FaceUpMoveRightward", Value=1200103)]
				FaceUpMoveRightward = 1200103,
				[global::ProtoBuf.ProtoEnum(Name=@"FaceUpMoveLeftward", Value=1200104)]
				FaceUpMoveLeftward = 1200104,
				[global::ProtoBuf.ProtoEnum(Name=@"FaceUpMoveBackward", Value=1200105)]
				FaceUpMoveBackward = 1200105,
				[global::ProtoBuf.ProtoEnum(Name=@"FaceUpSpeedMoveLeft", Value=1200201)]
				FaceUpSpeedMoveLeft = 1200201,
				[global::ProtoBuf.ProtoEnum(Name=@"FaceUpSpeedMoveRight", Value=1200202)]
				FaceUpSpeedMoveRight = 1200202,
				/// <summary>
				/// The StandBothTurn members take 1210101 to 1210103. StandBoth itself is 1010104,
				/// so these are not in the Stand range even though the identifiers share that
				/// start.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"StandBothTurn45", Value=1210101)]
				StandBothTurn45 = 1210101,
				[global::ProtoBuf.ProtoEnum(Name=@"StandBothTurn90", Value=1210102)]
				StandBothTurn90 = 1210102,
				[global::ProtoBuf.ProtoEnum(Name=@"StandBothTurn180", Value=1210103)]
				StandBothTurn180 = 1210103,
				/// <summary>
				/// The CrossOver pair takes 1220101 and 1220102. The CheckIn members then take
				/// 1230101 to 1230105, with the Ready member last in numeric order.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"CrossOverChangeRight", Value=1220101)]
				CrossOverChangeRight = 1220101,
				[global::ProtoBuf.ProtoEnum(Name=@"CrossOverChangeLeft", Value=1220102)]
				CrossOverChangeLeft = 1220102,
				[global::ProtoBuf.ProtoEnum(Name=@"CheckInStepBack", Value=1230101)]
				CheckInStepBack = 1230101,
				[global::ProtoBuf.ProtoEnum(Name=@"CheckInBackGround", Value=1230102)]
				CheckInBackGround = 1230102,
				[global::ProtoBuf.ProtoEnum(Name=@"CheckInLeftByPower", Value=1230103)]
				CheckInLeftByPower = 1230103,
				[global::ProtoBuf.ProtoEnum(Name=@"CheckInRightByPower", Value=1230104)]
				CheckInRightByPower = 1230104,
				[global::ProtoBuf.ProtoEnum(Name=@"CheckInByPowerReady", Value=1230105)]
				CheckInByPowerReady = 1230105,
				/// <summary>
				/// ReboundJumpBall, at 1240101, and ReboundJumpAgain, at 1340101, are far apart
				/// from each other and from the 11501xx Rebound run.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"ReboundJumpBall", Value=1240101)]
				ReboundJumpBall = 1240101,
				/// <summary>
				/// The CatchBall members use one sub-run each: 1250101, 1250201 and 1250301.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"CatchBallPounce", Value=1250101)]
				CatchBallPounce = 1250101,
				[global::ProtoBuf.ProtoEnum(Name=@"CatchBallGlide", Value=1250201)]
				CatchBallGlide = 1250201,
				[global::ProtoBuf.ProtoEnum(Name=@"CatchBallRoll", Value=1250301)]
				CatchBallRoll = 1250301,
				/// <summary>
				/// This Collision run is not consecutive: 1260101 to 1260104, then 1260112 to
				/// 1260116. Values 1260105 to 1260111 are unused, so a count of members in the
				/// range differs from the width of the range.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionStand", Value=1260101)]
				CollisionStand = 1260101,
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionMove", Value=1260102)]
				CollisionMove = 1260102,
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionMoveLoseBall", Value=1260103)]
				CollisionMoveLoseBall = 1260103,
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionBackDownInfor", Value=1260104)]
				CollisionBackDownInfor = 1260104,
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionMoveEd", Value=1260112)]
				CollisionMoveEd = 1260112,
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionDunkBlock", Value=1260113)]
				CollisionDunkBlock = 1260113,
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionBlockToGround", Value=1260114)]
				CollisionBlockToGround = 1260114,
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionDisturb", Value=1260115)]
				CollisionDisturb = 1260115,
				[global::ProtoBuf.ProtoEnum(Name=@"CollisionShoot", Value=1260116)]
				CollisionShoot = 1260116,
				/// <summary>
				/// The CutIn members start at 1290101. No member uses a value from 1260117 to
				/// 1290100.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"CutInLeftToFront", Value=1290101)]
				CutInLeftToFront = 1290101,
				[global::ProtoBuf.ProtoEnum(Name=@"CutInLeftToBack", Value=1290102)]
				CutInLeftToBack = 1290102,
				[global::ProtoBuf.ProtoEnum(Name=@"CutInRightToFront", Value=1290103)]
				CutInRightToFront = 1290103,
				[global::ProtoBuf.ProtoEnum(Name=@"CutInRightToBack", Value=1290104)]
				CutInRightToBack = 1290104,
				[global::ProtoBuf.ProtoEnum(Name=@"FaceUpDisturbNormal", Value=1300101)]
				FaceUpDisturbNormal = 1300101,
				[global::ProtoBuf.ProtoEnum(Name=@"FaceUpDisturbMove", Value=1300102)]
				FaceUpDisturbMove = 1300102,
				/// <summary>
				/// RequestBall takes 1310101 and 1310102. Intercept takes 1320101 and 1320102, and
				/// the ShowVictoryCelebrate members take 1330101 to 1330103.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"RequestBallMove", Value=1310101)]
				RequestBallMove = 1310101,
				[global::ProtoBuf.ProtoEnum(Name=@"RequestBallStand", Value=1310102)]
				RequestBallStand = 1310102,
				[global::ProtoBuf.ProtoEnum(Name=@"InterceptFlyingVectory", Value=1320101)]
				InterceptFlyingVectory = 1320101,
				[global::ProtoBuf.ProtoEnum(Name=@"InterceptFlyingVectoryHigh", Value=1320102)]
				InterceptFlyingVectoryHigh = 1320102,
				[global::ProtoBuf.ProtoEnum(Name=@"ShowVictoryCelebrate", Value=1330101)]
				ShowVictoryCelebrate = 1330101,
				[global::ProtoBuf.ProtoEnum(Name=@"ShowVictoryCelebrate1", Value=1330102)]
				ShowVictoryCelebrate1 = 1330102,
				[global::ProtoBuf.ProtoEnum(Name=@"ShowVictoryCelebrate2", Value=1330103)]
				ShowVictoryCelebrate2 = 1330103,
				[global::ProtoBuf.ProtoEnum(Name=@"ReboundJumpAgain", Value=1340101)]
				ReboundJumpAgain = 1340101,
				/// <summary>
				/// The Enter members form three sub-runs of five, with the trailing digit of each
				/// value equal to the number in the identifier. For example, EnterGuest3 is 1350200
				/// plus 3, which gives 1350203, and EnterFtf5 is 1350300 plus 5, which gives
				/// 1350305.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"EnterHost1", Value=1350101)]
				EnterHost1 = 1350101,
				[global::ProtoBuf.ProtoEnum(Name=@"EnterHost2", Value=1350102)]
				EnterHost2 = 1350102,
				[global::ProtoBuf.ProtoEnum(Name=@"EnterHost3", Value=1350103)]
				EnterHost3 = 1350103,
				[global::ProtoBuf.ProtoEnum(Name=@"EnterHost4", Value=1350104)]
				EnterHost4 = 1350104,
				[global::ProtoBuf.ProtoEnum(Name=@"EnterHost5", Value=1350105)]
				EnterHost5 = 1350105,
				[global::ProtoBuf.ProtoEnum(Name=@"EnterGuest1", Value=1350201)]
				EnterGuest1 = 1350201,
				[global::ProtoBuf.ProtoEnum(Name=@"EnterGuest2", Value=1350202)]
				EnterGuest2 = 1350202,
				[global::ProtoBuf.ProtoEnum(Name=@"EnterGuest3", Value=1350203)]
				EnterGuest3 = 1350203,
				[global::ProtoBuf.ProtoEnum(Name=@"EnterGuest4", Value=1350204)]
				EnterGuest4 = 1350204,
				[global::ProtoBuf.ProtoEnum(Name=@"EnterGuest5", Value=1350205)]
				EnterGuest5 = 1350205,
				[global::ProtoBuf.ProtoEnum(Name=@"EnterFtf1", Value=1350301)]
				EnterFtf1 = 1350301,
				[global::ProtoBuf.ProtoEnum(Name=@"EnterFtf2", Value=1350302)]
				EnterFtf2 = 1350302,
				[global::ProtoBuf.ProtoEnum(Name=@"EnterFtf3", Value=1350303)]
				EnterFtf3 = 1350303,
				[global::ProtoBuf.ProtoEnum(Name=@"EnterFtf4", Value=1350304)]
				EnterFtf4 = 1350304,
				[global::ProtoBuf.ProtoEnum(Name=@"EnterFtf5", Value=1350305)]
				EnterFtf5 = 1350305,
				/// <summary>
				/// OvertimeGame1 to OvertimeGame5 take 1360101 to 1360105, again with the last
				/// digit matching the identifier's number.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"OvertimeGame1", Value=1360101)]
				OvertimeGame1 = 1360101,
				[global::ProtoBuf.ProtoEnum(Name=@"OvertimeGame2", Value=1360102)]
				OvertimeGame2 = 1360102,
				[global::ProtoBuf.ProtoEnum(Name=@"OvertimeGame3", Value=1360103)]
				OvertimeGame3 = 1360103,
				[global::ProtoBuf.ProtoEnum(Name=@"OvertimeGame4", Value=1360104)]
				OvertimeGame4 = 1360104,
				[global::ProtoBuf.ProtoEnum(Name=@"OvertimeGame5", Value=1360105)]
				OvertimeGame5 = 1360105,
				/// <summary>
				/// Declaration order jumps here: AlleyoopPass3Point, 1370301, is declared before
				/// the 13702xx members. Serialization depends on Value only. Value-sorted lists
				/// such as Enum.GetValues place it after AlleyoopFake3Point at 1370205.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"AlleyoopPass", Value=1370101)]
				AlleyoopPass = 1370101,
				[global::ProtoBuf.ProtoEnum(Name=@"AlleyoopPass3Point", Value=1370301)]
				AlleyoopPass3Point = 1370301,
				[global::ProtoBuf.ProtoEnum(Name=@"AlleyoopDunk", Value=1370201)]
				AlleyoopDunk = 1370201,
				[global::ProtoBuf.ProtoEnum(Name=@"AlleyoopLayup", Value=1370202)]
				AlleyoopLayup = 1370202,
				[global::ProtoBuf.ProtoEnum(Name=@"AlleyoopShoot", Value=1370203)]
				AlleyoopShoot = 1370203,
				[global::ProtoBuf.ProtoEnum(Name=@"AlleyoopFake", Value=1370204)]
				AlleyoopFake = 1370204,
				[global::ProtoBuf.ProtoEnum(Name=@"AlleyoopFake3Point", Value=1370205)]
				AlleyoopFake3Point = 1370205,
				/// <summary>
				/// Each MVP member takes its own sub-run, 1380101 through 1380501, with one member
				/// per sub-run.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"MVPSG1", Value=1380101)]
				MVPSG1 = 1380101,
				[global::ProtoBuf.ProtoEnum(Name=@"MVPPG1", Value=1380201)]
				MVPPG1 = 1380201,
				[global::ProtoBuf.ProtoEnum(Name=@"MVPSF1", Value=1380301)]
				MVPSF1 = 1380301,
				[global::ProtoBuf.ProtoEnum(Name=@"MVPPF1", Value=1380401)]
				MVPPF1 = 1380401,
				[global::ProtoBuf.ProtoEnum(Name=@"MVPC1", Value=1380501)]
				MVPC1 = 1380501,
				/// <summary>
				/// The ShowCommon members take 1990001 to 1990005. After the MVP values this skips
				/// to 1990001, leaving the values between unused.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"ShowCommon1", Value=1990001)]
				ShowCommon1 = 1990001,
				[global::ProtoBuf.ProtoEnum(Name=@"ShowCommon2", Value=1990002)]
				ShowCommon2 = 1990002,
				[global::ProtoBuf.ProtoEnum(Name=@"ShowCommon3", Value=1990003)]
				ShowCommon3 = 1990003,
				[global::ProtoBuf.ProtoEnum(Name=@"ShowCommon4", Value=1990004)]
				ShowCommon4 = 1990004,
				[global::ProtoBuf.ProtoEnum(Name=@"ShowCommon5", Value=1990005)]
				ShowCommon5 = 1990005,
				/// <summary>
				/// OverTimeGame6 to OverTimeGame8 use a capital T, unlike OvertimeGame1 to 5, and
				/// take 1990506 to 1990508 instead of continuing at 1360106. A range test over
				/// 1360101 to 1360105, or a name match that is case-sensitive, treats the two sets
				/// separately.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"OverTimeGame6", Value=1990506)]
				OverTimeGame6 = 1990506,
				[global::ProtoBuf.ProtoEnum(Name=@"OverTimeGame7", Value=1990507)]
				OverTimeGame7 = 1990507,
				/// <summary>
				/// 1990508 is the largest value in the enum. Any member added after it needs a
				/// comma on this line, and a value not already used by another member.
				/// </summary>
				[global::ProtoBuf.ProtoEnum(Name=@"OverTimeGame8", Value=1990508)]
				OverTimeGame8 = 1990508
			}
			
    }
