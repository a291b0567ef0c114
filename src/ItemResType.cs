/// <summary>
/// Enums selecting shooting resource sets and shoot modes, plus a serializable MVP display
/// parameter struct.
/// </summary>
public enum ShootResType{
	ALL = 0,//默认读取Normal
	Newbie = 1,//新手教学动作
	TempTest = 2,

}

public enum ShootTypeMode{
	Normal = 1,
	LayUp = 2,
	Dunk = 4,
	TipIn = 8,
	/// <summary>
	/// All is 15, the bitwise OR of 1, 2, 4 and 8, so it matches every mode.
	/// </summary>
	All = 15,
}

[System.Serializable]
public struct ShowMVPParm{
	public MVPCharacterParm[] ShowMVPCharacterParms;
	public MVPBallParm[] ShowMAPBallParms;
	public MVPCameraParm[] ShowMVPCameraParms;
}

public enum TestSkillType{
	Type_Enum = 0,
	Type_Num = 1,
}
