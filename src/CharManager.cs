/*
 * Keeps the client's list of match characters, builds them from match data or NPC packets, and
 * answers team, distance and ball-holder queries over that list. Network command handlers look up
 * the target character by id and forward the command to it, and they drop commands whose id is
 * unknown. The local identity comes from mMyCharID, which is loaded lazily from UserData and is 0
 * during replay, or from the observed player in OB mode. Teammate and enemy queries are measured
 * from that character. Index-aligned teammate and enemy id arrays pair each player with a
 * defensive mark, which UpdateDefencRule rewrites each pass to choose and colour the local
 * player's mark. A pair of send and receive counters limits how many walk messages can be waiting
 * for a reply.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Cmd;
using RalveRix;

//*****************************************************
//description: 角色管理
//*****************************************************
public class CharManager : SingletonO<CharManager>  
{
	public const uint Newbie_MatchTimes = 1000u;

	/// <summary>
	/// Comparer used by getNearestCharacters that orders characters by their distance to one
	/// reference character, nearest first.
	/// </summary>
	private class CompareFunc : IComparer<Character>
	{
		private Vector3 mVecPos = Vector3.zero;
		/// <summary>
		/// The reference position is read once, at construction, so every comparison in one sort
		/// measures against the same fixed point.
		/// </summary>
		public CompareFunc(ulong mID)
		{
			mVecPos = SingletonO<CharManager>.Instance.getCharacter(mID).mVecPos;
		}
		public int Compare(Character lhs, Character rhs)
		{
			//与固定点距离排序
			float d0 = Vector3.Distance(lhs.mVecPos, mVecPos);
			float d1 = Vector3.Distance(rhs.mVecPos, mVecPos);
			// Example: lhs is 3 units away and rhs is 5 units away, so d0.CompareTo(d1) is
			// negative and lhs sorts before rhs.
			return d0.CompareTo(d1);
		}
	}
	/// <summary>
	/// Reference character id for distance sorting; getNearestCharacters writes it and SortCompare
	/// reads it.
	/// </summary>
	ulong sortCharID = 0;

	ulong m_PassInCharacterID = 0;//传球接球者，给接球人设置

	public static ulong shootCharid = 0;
	public static float shootTime = 0;

	/// <summary>
	/// mTeamate and mEnemy are index-aligned: slot i of one array is paired with slot i of the
	/// other. These two hold the baseline pairing. The _process copies below are the working
	/// pairing that the defence code edits, and revForceChangePosCmd copies the baseline back over
	/// them.
	/// </summary>
	public ulong[] mTeamate = new ulong[3];
	public ulong[] mEnemy = new ulong[3];

	public ulong[] mTeamate_process = new ulong[3];
	public ulong[] mEnemy_process = new ulong[3];

	/// <summary>
	/// mReceiveCount is raised when the server confirms the local character's movement, in
	/// revMovePosInfoSelfCmd and revMovePosInfoCmd. mSendCount is not raised anywhere in this
	/// class. CanSendWalkMsg compares the two counters.
	/// </summary>
	public int mReceiveCount = 0;
	public int mSendCount = 0;
	/// <summary>
	/// Millisecond stamp from CUtility.xtimeGetTime that marks the start of the current waiting
	/// window in CanSendWalkMsg. It is static, so every instance shares it.
	/// </summary>
	private static uint timeCannotWalk = 0;

    /// <summary>
    /// Master roster. Its order matters, because Q/E pass targets and every first-match lookup
    /// follow it, and getNearestCharacters reorders it in place.
    /// </summary>
    private List<Character> mCharacters = new List<Character>();
	/// <summary>
	/// Cached local character id. A value of 0 means it has not been loaded yet; see mMyCharID.
	/// </summary>
	private ulong m_MyCharID = 0;
	private ulong m_uGoalInPlayer = 0;

	public bool mIsSomeOneTipinSuccess = false;
	public bool mIsSomeOneTipoutSuccess = false;
	public bool mIsSomeOneAllyoopSuccess = false;

    bool mCanSendRun = true;
	/// <summary>
	/// True while observing a match. SetGameTypeOB and SetGameTypeOBFalse set it, and
	/// ClearRoleMatchDatas clears it.
	/// </summary>
	bool gameTypeOB = false;
	private int mAttackTeamID = 0;
	private bool mCanScore = false;

	public ulong stealCharID = 0;
	public ulong blockCharID = 0;

    /// <summary>
    /// Local character, cached by UpdateDefencRule on each pass where the local team is defending.
    /// </summary>
    private Character ME = null;

    public static bool IsNormalState(CHARACTER_STATE state)
    {
        return state == CHARACTER_STATE.STATE_NORMAL || state == CHARACTER_STATE.STATE_STAND || state == CHARACTER_STATE.STATE_MOVE || state == CHARACTER_STATE.STATE_DISTURB;
    }

	//增加用户全部属性
	public void addUserInfoData(Character new_char,List<OneAttr> attr)
	{
		// When the id is new, the caller's object itself joins the list. Otherwise only level,
		// team and server rotation and position are copied onto the existing character, and name,
		// model and other fields keep their old values.
		if (getCharacter(new_char.mID) == null)	//没有，则新加
		{
			mCharacters.Add(new_char);
			new_char.SetCharacterAttribute(attr);
		}
		else	//已有，则设置
		{
			Character c = getCharacter(new_char.mID);
			c.mLevel = new_char.mLevel;
			c.mTeamID = new_char.mTeamID;
            c.mfServerRotate = new_char.mfServerRotate;
            c.mVecServerPos = new_char.mVecServerPos;		
			c.SetCharacterAttribute(attr);
		}
	}

	//增加NPC
    public void addMapNpcData(AddMapNpcUserCmd.MapNpcInfo npcData, RoomType roomType)
	{
		// An NPC id that is already present is ignored entirely; this method does not update it.
		if(getCharacter(npcData.id) == null)
		{
			Character new_char = new Character();
			new_char.mID = npcData.id;
			new_char.mName = npcData.name;
			new_char.mProfession = (UserProfession)npcData.profession;
			new_char.mLevel = (int)npcData.level;
            new_char.mVecServerPos = MatchTinyUtil.ReceiveServerVec(npcData.pos);
            new_char.mfServerRotate = npcData.fRotate;

			TableMgrSys tableMgr = TableMgrSys.Instance;
			if(tableMgr != null)
			{
				// The NPC joins the roster only when its role row exists. The defence-area call at
				// the end of this block still runs when the row is missing.
				NPCRoleBase roleBase = tableMgr.GetNPCRoleBase(npcData.roleid);
				if (roleBase != null)
				{
					new_char.mModelID = (int)roleBase.modelID;
					new_char.mModelSex = (int)roleBase.needSex;
                    new_char.mSkinID = npcData.skin_tone;
					// A host member goes to team 1 and every other member type goes to team 2.
					new_char.mTeamID = npcData.host == TeamMemberType.TEAM_MEMBER_HOST ? 1 : 2;
					
					addCharacter(new_char);

                    // Models are loaded and placed only when the packet's room type matches the
                    // current room. Otherwise the character sits in the list without resources
                    // until LoadCharacterRes runs for it.
                    if (roomType == CharMatchDatas.mCurrentRoomType)
                    {
                        //根据模型、ID，加载对应的模型文件
                        new_char.LoadAllRes();
                        new_char.SetMotionPos(MatchTinyUtil.ReceiveServerVec(npcData.pos), true);
                        new_char.SetMotionRotate(npcData.fRotate, true);
                        new_char.SetCharacterAttribute(npcData.attrs);
                        new_char.revToStandState();
                    }

					// Rebuilds the Q/E pass targets, since adding a character can change the
					// teammate set.
					InitPassQEInfo();
				}
			}

			CharMatchDatas.DisposeDefenceArea((uint)new_char.mTeamID, npcData.playid, npcData.id);
		}
	}

	//返回gcList
	public List<Character> getListCharacters()
	{
		return mCharacters;
	}

    public List<Character> getNearestCharacters(ulong mID = 0)
	{
		// An id of 0 means the local character.
		if (mID == 0)
		{
			sortCharID = mMyCharID;
		}
		else
		{
			sortCharID = mID;
		}
		
		List<Character> mList;
		mList = getListCharacters();
		// Sorts mCharacters itself, not a copy. The returned list is the master list, so every
		// later index-based loop sees nearest-first order until the next sort. List.Sort is
		// unstable, so characters at equal distance may swap places.
		mList.Sort(new CompareFunc(sortCharID));
		return mList;
	}

	//距离排序比较函数
	private int SortCompare(Character lChar, Character rChar)
	{
		// Returns -1 when the left character is farther, which orders farthest first, the reverse
		// of CompareFunc. Example: left at 8 and right at 2 gives -1. It returns 0 for every pair
		// when sortCharID is not in the list.
		int iret = 0;
		
		Character charactor = CharManager.Instance.getCharacter(sortCharID);
		if (charactor == null)
		{
			return 0;
		}
		
		float fruls, frurs;
		fruls = Vector3.Distance(lChar.mVecPos, charactor.mVecPos);
		frurs = Vector3.Distance(rChar.mVecPos, charactor.mVecPos);
		if(fruls > frurs)
		{
			iret = -1;
		}
		else if(fruls < frurs)
		{
			iret = 1;
		}
		
		return iret;
	}

	//所有队友
	public List<Character> getAllTeammates(ulong id = 0)
	{
		// An id of 0 means the local character. The result excludes the reference and keeps list
		// order. It returns null when the reference is missing, but an empty list when the
		// reference is found and has no teammates.
		Character tc = null;
		if (id == 0)
		{
			tc = GetMyCharacter();
		}
		else
		{
			tc = getCharacter(id);
		}
		if (tc == null) return null;

		List<Character> cList = new List<Character>();
		for (int i = 0; i < mCharacters.Count; i++)
		{
			Character c = mCharacters[i];
			if (tc.mID != c.mID && tc.mTeamID == c.mTeamID)
			{
				cList.Add(c);
			}
		}

		return cList;
	}
	
	//所有敌对的角色
	public List<Character> getAllEnemys(ulong id = 0)
	{
		// Mirror of getAllTeammates: collects every other character whose team differs from the
		// reference's team.
		Character tc = null;
		if (id == 0)
		{
			tc = GetMyCharacter();
		}
		else
		{
			tc = getCharacter(id);
		}
		if (tc == null) return null;
		
		List<Character> cList = new List<Character>();
		for (int i = 0; i < mCharacters.Count; i++)
		{
			Character c = mCharacters[i];
			if (c.mID != tc.mID && c.mTeamID != tc.mTeamID)
			{
				cList.Add(c);
			}
		}		
		
		return cList;
	}
	
	//除了自己的角色
	public ArrayList getOtherCharacter(ulong id = 0)
	{
		Character tc = null;
		if (id == 0)
		{
			tc = GetMyCharacter();
		}
		else
		{
			tc = getCharacter(id);
		}
		if (tc == null)
		{
			return null;
		}
		
		// Non-generic ArrayList holding every character except the reference, whatever its team.
		ArrayList arrayList = new ArrayList();
		for (int i = 0; i < mCharacters.Count; i++)
		{
			Character c = mCharacters[i];
			if (c.mID != tc.mID)
			{
				arrayList.Add(c);
			}
		}
		
		return arrayList;
	}

	//随机选个队友
	public Character getRandTeammate(ulong id = 0)
	{
		List<Character> tList = getAllTeammates(id);
		
		if (tList.Count > 0)
		{
			// Random.Range with int arguments excludes the upper bound, so the index falls in
			// 0..Count-1.
			return tList[UnityEngine.Random.Range(0, tList.Count)];
		}
		
		// With no teammates, this falls back to getNotTeammate, which returns the first other
		// character in list order regardless of team.
		return getNotTeammate(id);
	}
	
	//pass传球给队友
	public Character getPassTeammate()
	{
		// Walks teammates in list order and returns the first one that has neither mIsInFly nor
		// mIsInGround set.
		List<Character> tList = getAllTeammates();
		if (tList.Count > 0) 
		{
			foreach (Character c in tList)
			{
				if (c.mIsInFly != true && c.mIsInGround != true) //挡拆
				{
					return c;
				}
			}
		}
		// playerNum counts every character on both teams. When it is exactly 2, the fallback may
		// return a teammate that the check above rejected.
		if (playerNum == 2)
		{
			return getRandTeammate(); //2V2为了保证出现可传队友，一旦找不到未挡拆的队友，那么就有可能跟踪已挡拆的队友
		}
		return null;
	}
	
	//拥有球的队友
	public Character getHaveBallTeammate(ulong id = 0)
	{
		// Returns the first teammate, in list order, that BasketBall.HasBall reports as holding
		// the ball.
		List<Character> tList = getAllTeammates(id);
		for(int i=0; i < tList.Count; i++)
		{
			if (SingletonO<BasketBall>.Instance.HasBall(tList[i].mID))
			{
				return tList[i];
			}
		}
		return null;
	}
	
	//拥有球的敌人
	public Character getHaveBallEnemy(ulong id = 0)
	{
		// Returns null when the reference character is missing, because getAllEnemys returns null
		// in that case.
		List<Character> tEnemyList = getAllEnemys(id);
		if (tEnemyList == null)
        {
			return null;
		}

		for (int i = 0; i < tEnemyList.Count; i++)
		{
			if (SingletonO<BasketBall>.Instance.HasBall(tEnemyList[i].mID))
			{
				return tEnemyList[i];
			}
		}
		return null;
	}

	//获取某一距离内的敌人
	public Character getDistanceEnemy(ulong id, float fDistance)
	{
		Character tc = getCharacter(id);
		if (tc == null)
		{
			return null;
		}
		
		Vector3 vec1 = tc.mVecPos;
		for (int i = 0; i < mCharacters.Count; i++)
		{
			Character c = mCharacters[i];
			if (c.mID == tc.mID)
			{
				continue;
			}
			
			if (c.mTeamID == tc.mTeamID)
			{
				continue;
			}
			
			// Returns the first opponent in list order that is strictly closer than fDistance, not
			// the nearest one. Example: opponents at 4 then 2 with fDistance 5 gives the one at 4.
			if (Vector3.Distance(vec1, c.mVecPos) < fDistance)
			{
				return c;
			}
		}
		
		return null;
	}
	
	//获取最近的敌人
    public Character getNearestEnemy(ulong id, float fDistance = float.MaxValue)
	{
		Character tc = getCharacter(id);
		if (tc == null)
		{
			return null;
		}
		
		Vector3 vec1 = tc.mVecPos;
		Character resultC = null;
		float fResult = float.MaxValue;
		for (int i = 0; i < mCharacters.Count; i++)
		{
			Character c = mCharacters[i];
			if (c.mID == tc.mID || c.mTeamID == tc.mTeamID)
			{
				continue;
			}
			
			float f = Vector3.Distance(vec1, c.mVecPos);
			// Opponents beyond fDistance are skipped. One at exactly fDistance stays a candidate.
			if (f > fDistance)
			{
				continue;
			}
			
			// Only a strictly smaller distance replaces the current best, so on a tie the
			// character earlier in the list wins.
			if (fResult > f)
			{
				resultC = c;
				fResult = f;
			}
		}
		
		return resultC;
	}
	
	//获取当前屏幕（相机）最近的敌人,本地镜头前的敌人
	public Character getScreenEnemy(ulong id = 0)
	{		
		Character tc = null;
		if (id == 0)
		{
			tc = GetMyCharacter();
		}
		else
		{
			tc = getCharacter(id);
		}
		if (tc == null)
		{
			return null;
		}
		
	    float nearestDist = float.MaxValue;
		Character resultC = null;
		List<Character> chars = getListCharacters();
		for(int i=0; i<chars.Count; i++)
		{
			// Filters by team only. The reference cannot match itself, because it shares its own
			// team.
			if(tc.mTeamID == chars[i].mTeamID)
				continue;
			
			//目标为移动的角色
			if (chars[i].mCurState != CHARACTER_STATE.STATE_MOVE)
				continue;
			
			//有球
			if (chars[i].hasBall)
				continue;
			
			//-------------------------
			//检测离我的距离
			float defe = Vector3.Distance(chars[i].mVecPos, tc.mVecPos);
			// Among opponents that are moving and not holding the ball, picks the one nearest the
			// reference character.
			if (nearestDist > defe)
			{
				nearestDist = defe;
				resultC = chars[i];
			}
		}
		return resultC;
	}
	
	/// <summary>
	/// Collects opponents currently in STATE_BOXOUT. Returns an empty list when there are none and
	/// null when the reference is missing.
	/// </summary>
	public List<Character> getBoxOutEnemys(ulong id)
	{
		Character tc = getCharacter(id);
		if (tc == null)
		{
			return null;
		}
		
		List<Character> cList = new List<Character>();
		for (int i = 0; i < mCharacters.Count; i++)
		{
			Character c = mCharacters[i];
			if (c.mID == tc.mID)
			{
				continue;
			}
			if (c.mTeamID == tc.mTeamID)
			{
				continue;
			}
			if (c.mCurState == CHARACTER_STATE.STATE_BOXOUT)
			{
				cList.Add(c);
			}
		}
		
		return cList;
	}
	
	public bool getBlockEnemy_BlockResult(ulong id = 0)
	{
		// An id of 0 means the local character. The result is true as soon as any opposing
		// character has mBlockResult set.
		Character tc = id != 0 ? getCharacter(id) : GetMyCharacter();
		if (tc == null)
		{
			return false;
		}
		
		for (int i = 0; i < mCharacters.Count; i++)
		{
			Character c = mCharacters[i];
			if (c.mTeamID == tc.mTeamID)
			{
				continue;
			}
			if (c.mBlockResult)
			{
				return true;
			}
		}
		
		return false;
	}
	
	//获取随机一个非自己队伍的队员
	public Character getNotTeammate(ulong id)
	{
		Character tc = null;
		if (id == 0)
		{
			tc = GetMyCharacter();
		}
		else
		{
			tc = getCharacter(id);
		}
		if (tc == null)
		{
			return null;
		}
		
		// Returns the first character in list order whose id differs from the reference, whatever
		// its team.
		for (int i = 0; i < mCharacters.Count; i++)
		{
			if (mCharacters[i].mID != tc.mID)
			{
				return mCharacters[i];
			}
		}
		
		return null;
	}
	
	//判断下某个角色是否时我的队友
	public bool IsTeammate(ulong id)
	{
		Character trage = getCharacter(id);
		Character tself;
		// Picks whose team counts as "mine": the observed player in OB mode, the raw m_MyCharID
		// field during replay (the mMyCharID property returns 0 then), and otherwise the local
		// character.
		if(isInOB)
			tself = GetOBCharacter();
		else if (ReplaySys.Instance.isReplaying)
			tself = getCharacter(m_MyCharID);
		else
			tself = GetMyCharacter();
		
		if (trage == null || tself == null)
		{
			return false;
		}
		
		if (tself.mTeamID == trage.mTeamID)
		{
			return true;
		}
		return false;
	}
	
	public ulong mPassInCharacterID//传球接球者
	{
		get
		{
			return m_PassInCharacterID;
		}
		set
		{
			m_PassInCharacterID = value;
		}
	}

	// 外部添加角色
	public void addCharacter(Character character)
	{
		// A duplicate id is ignored, so the instance added first stays.
		if (hasCharacter(character.mID))
			return;

		mCharacters.Add(character);
	}

    //根据匹配数据增加角色
	public void addCharacter(CharMatchData charData)
	{
		if (hasCharacter(charData.charid))
        {
            // For a known id, only server position, rotation and team are refreshed; model,
            // costume and attributes are left as they were.
            Character curChar = getCharacter(charData.charid);
            if (curChar != null)
            {
                curChar.mVecServerPos = charData.pos;
                curChar.mfServerRotate = charData.fRotate;
                curChar.mTeamID = (int)charData.teamid;
            }

			return;
        }
		
		Character newChar = new Character();
        newChar.mID = charData.charid;
        newChar.mName = charData.name;
        newChar.mProfession = (UserProfession)charData.profession;
        newChar.mLevel = (int)charData.level;
        newChar.mTeamID = (int)charData.teamid;
        newChar.mSkinID = (int)charData.skin_tone;
        newChar.mFaceID = (int)charData.faceid;

        TableMgrSys tableMgr = TableMgrSys.Instance;
        if (tableMgr != null)
        {
            // isNpc decides which table supplies the model. Both branches clear mPartList and then
            // map each costume id, in order, to its ArtResource.
            if (newChar.isNpc)
            {
                NPCRoleBase roleBase = tableMgr.GetNPCRoleBase((int)charData.roleid);
                if (roleBase != null)
                {
                    newChar.mModelID = (int)roleBase.modelID;
                    newChar.mModelSex = (int)roleBase.needSex;
                    newChar.mModelScale = (float)roleBase.modelScale;
		            newChar.mPartList.Clear();
                    for (int i = 0; i < charData.costumeid.Count; ++i)
			        {
				        Costume tmp_costume = tableMgr.GetCostume((int)charData.costumeid[i]);
                        newChar.mPartList.Add((int)tmp_costume.ArtResource);
			        }
                }
            }
            else
            {
                RoleBase roleBase = tableMgr.GetRoleBase((int)charData.roleid);
                if (roleBase != null)
                {
                    newChar.mModelID = (int)roleBase.modelID;
                    newChar.mModelSex = (int)roleBase.needSex;
                    newChar.mModelScale = (float)roleBase.modelScale;
                    newChar.mPartList.Clear();
                    for (int i = 0; i < charData.costumeid.Count; ++i)
                    {
                        Costume tmp_costume = tableMgr.GetCostume((int)charData.costumeid[i]);
                        newChar.mPartList.Add((int)tmp_costume.ArtResource);
                    }
                }
            }
        }

        newChar.SetCharacterAttribute(charData.attrs);
		// The server pose is only stored here. LoadCharacterRes applies it to the model later.
		newChar.mVecServerPos = charData.pos;
		newChar.mfServerRotate = charData.fRotate;
		addCharacter(newChar);
	}
	
	public void addCharMatchDatas()
	{
		// Each entry goes through addCharacter's duplicate check, so ids already present only get
		// their pose and team refreshed.
		Dictionary<ulong,CharMatchData> dic = CharMatchDatas.GetAllCharMatchDatas();
		foreach (CharMatchData charData in dic.Values)
		{
			addCharacter(charData);
		}
	}

    //加载所有资源
    public void LoadAllRes()
    {
        // Match data is merged first, so every character exists before resources load.
        // InitPassQEInfo runs last because it needs the full teammate set.
        addCharMatchDatas();

        for (int i = 0; i < mCharacters.Count; i++)
        {
            LoadCharacterRes(mCharacters[i].mID);
        }
        InitPassQEInfo();
    }

    public void LoadCharacterRes(ulong charID)
    {
        Character ch = getCharacter(charID);
        if (ch != null)
		{
            //根据模型、ID，加载对应的模型文件
			ch.LoadAllRes();
			// Places the freshly loaded model at the last server position and rotation, then puts
			// it into the stand state.
			ch.SetMotionPos(ch.mVecServerPos, true);
			ch.SetMotionRotate(ch.mfServerRotate, true);
			ch.revToStandState();
		}
    }

    public void InitPassQEInfo()
    {
        Character myChar = GetMyCharacter();
        if (myChar == null)
            return;

        // Clears both pass targets before reassigning them, so a slot with no teammate ends up
        // empty and keeps no stale reference.
        myChar.ResetPassQETeammate();
        List<Character> listTeammates = getAllTeammates();//必须重排
        if (listTeammates == null)
            return;

        // Q takes the first teammate in mCharacters order and E the second. Example: the list [X,
        // me, A, Y, B], where A and B are teammates, gives Q=A and E=B. With one teammate, only Q
        // is set.
        if (listTeammates.Count > 0)
            myChar.PassTeammate_Q = listTeammates[0];
        if (listTeammates.Count > 1)
            myChar.PassTeammate_E = listTeammates[1];

        SetPassQECharacterTag();
        DebugLog.Logwp("InitPassQEInfo");
    }
	
	public void SetPassQECharacterTag()
	{
		Character myChar = GetMyCharacter();
		if (myChar == null)
			return;
		
        // Tags are written only when this skill check on the local character passes.
        if (myChar.isSkillFitOut(16384ul, RalveRix.SkillType.SkillNormal))
        {
            if (myChar.PassTeammate_Q != null && myChar.PassTeammate_Q.mCharUI != null)
            {
                // While the local character holds the ball, control mode 1 shows "Q" and "E" and
                // any other mode shows "A" and "B". Without the ball, an empty string is passed.
                myChar.PassTeammate_Q.mCharUI.SetRoleTopTag(myChar.hasBall ? (GameSysManager.getControlButtonsModeInt() != 1 ? "A" : "Q") : string.Empty);
            }
            if (myChar.PassTeammate_E != null && myChar.PassTeammate_E.mCharUI != null)
            {
                myChar.PassTeammate_E.mCharUI.SetRoleTopTag(myChar.hasBall ? (GameSysManager.getControlButtonsModeInt() != 1 ? "B" : "E") : string.Empty);
            }
        }
	}

	//移除某个角色
	public void removeCharacter(ulong id)
	{
		// The ball sync drops the id first. The character's resources are freed before its entry
		// is removed, and only the first matching entry is removed.
		SingletonO<BasketBall>.Instance.synRemoveID(id);

		for (int i = 0; i < mCharacters.Count; i++)
		{
			if (mCharacters[i].mID == id)
			{
				mCharacters[i].clearAllRes();
				mCharacters.RemoveAt(i);
				break;
			}
		}
	}

	public Character getCharacter(ulong id)
	{
		// Linear scan that returns the first match, or null when the id is absent. Nearly every
		// lookup in this class goes through it.
		int nSize = mCharacters.Count;
		for (int i = 0; i < nSize; ++i)
		{
			if (mCharacters[i].mID == id)
			{
				return mCharacters[i];
			}
		}

		return null;
	}

	public bool hasCharacter(ulong id)
	{
		if(getCharacter(id) == null)
			return false;
		return true;
	}

	public Character getGoalInCharacter()
	{
		return getCharacter(goalInPlayer);
	}

	public int getCharacterNum()
	{
		return mCharacters.Count;
	}
	
	/// <summary>
	/// Total number of characters across both teams.
	/// </summary>
	public int playerNum
	{
		get
		{
			return getCharacterNum();
		}
	}

	//清理全部角色
	public void ClearAllCharacters()
	{
		for (int i = 0; i < mCharacters.Count; i++)
        {
			mCharacters[i].clearAllRes();
		}
		// The list is emptied only after each character has released its resources.
		mCharacters.Clear();
	}

	//清理
	public void Clear()
	{
		ClearAllCharacters();

		ClearRoleMatchDatas();
	}
	
	//清空比赛数据
	public void ClearRoleMatchDatas()
	{
		// Resets possession, scoring, OB mode, pass receiver, goal scorer and the three success
		// flags. The characters stay in the list, and only their action parameters are cleared.
		attackTeamID = 0;
		canScore = false;
		gameTypeOB = false;
		
		mPassInCharacterID = 0;
		goalInPlayer = 0;
		mIsSomeOneTipinSuccess = false;
		mIsSomeOneTipoutSuccess = false;
		mIsSomeOneAllyoopSuccess = false;
		
		for (int i = 0; i < mCharacters.Count; ++i)
		{
			mCharacters[i].clearActParams();
		}
	}

	//-------------------------------
	//------  CMD系统属性相关函数 -------
	public ulong mMyCharID
	{
		get
		{
			// ReplaySys.Instance is tested as a Unity object. During a replay this returns 0, so
			// GetMyCharacter, isMe and mMyTeamID all see no local character.
			if (ReplaySys.Instance && ReplaySys.Instance.isReplaying)
			{
				return 0;
			}
			
			// Lazy load from UserData. If curCharid is also 0, the field stays 0 and is queried
			// again, inside a profiler sample, on every read.
			if (m_MyCharID == 0)
			{
				ProfilerSample.BeginSample("MyCharID");
				m_MyCharID = SingletonO<UserData>.Instance.curCharid;
				ProfilerSample.EndSample();
			}
			return m_MyCharID;
		}
		set
		{
			m_MyCharID = value;
		}
	}
	
	public int mMyTeamID
	{
		get
		{
			// Returns 0 when there is no local character, including during replay.
			Character myChar = GetMyCharacter();
			if (myChar != null)
			{
				return myChar.mTeamID;
			}
			
			return 0;
		}
	}
	
	public Character GetMyCharacter()
	{
		return getCharacter(mMyCharID);
	}

	public GameObject GetMyCharacterObj()
	{
		Character mychar = GetMyCharacter();
		if (mychar != null)
		{
			return mychar.mAvatarObj;
		}
		
		return null;
	}
	

	/////////////////////
	public ulong goalInPlayer//打进的选手
	{
		get
		{
			return m_uGoalInPlayer;
		}
		set
		{
			m_uGoalInPlayer = value;
		}
	}
	
	//我是否打进
	public bool isMyGoalIn
	{
		get
		{
			// Reads the m_MyCharID field directly, so this skips both the lazy load and the replay
			// rule of the mMyCharID property.
			return m_uGoalInPlayer == m_MyCharID;
		}
	}

	public void SetGameTypeOB(EnterOBRoomResult result)
	{
		if (result == EnterOBRoomResult.ENTER_OBROOM_RESULT_SUCCESS)
		{
			gameTypeOB = true;
		}
		else
		{
			gameTypeOB = false;
		}
	}
	
	public void SetGameTypeOBFalse(bool OBtype)
	{
		gameTypeOB = OBtype;
	}
	
	//判断ob开关和进入Ob房间的情况
    public bool isInOB
    {
        get
        {
            // True only while gameTypeOB is set.
            if (gameTypeOB)
            {
                return true;
            }
            return false;
        }
    }
	
	public ulong mOBCharID
	{
		get
		{
			if(isInOB)
			{
				// Views 0-2 index the host team array, and views 3 and up index the guest team
				// array at view minus 3. Example: view 4 reads guestTeamUser[1]. An out-of-range
				// index or an empty slot yields 0.
				int OBViewIndex = System.Convert.ToInt32(RoomData.Instance.OBViewIndex.call());
				if (OBViewIndex >= 3)
				{
					if(OBViewIndex-3< RoomData.Instance.guestTeamUser.Length)
					{
						RoomRoleBaseData roleBaseData = RoomData.Instance.guestTeamUser[OBViewIndex - 3];
						if(roleBaseData != null)
							return roleBaseData.charid;
					}
				}
				else
				{
					if(OBViewIndex<RoomData.Instance.hostTeamUser.Length)
					{
						RoomRoleBaseData roleBase =RoomData.Instance.hostTeamUser[OBViewIndex];
						if(roleBase != null)
							return roleBase.charid;
					}
				}
				return 0;
			}
			
			// Outside OB mode there is no observed character, so the id is always 0.
			return 0;
		}
	}
	
	public int mOBTeamID
	{
		get
		{
			// Returns 0 when no observed character is found.
			Character obchar = getCharacter(mOBCharID);
			if (obchar != null)
			{
				return obchar.mTeamID;
			}
			
			return 0;
		}
	}
	
	public GameObject GetOBCharacterobj()
	{
		return GetOBCharacterobj(mOBCharID);
	}
	public GameObject GetOBCharacterobj(ulong id)
	{
		Character obchar = getCharacter(id);
		if (obchar != null)
		{
			return obchar.mAvatarObj;
		}
		
		return null;
	}
	
	public Character GetOBCharacter()
	{
		return getCharacter(mOBCharID);
	}
	
	public bool isOBCharID(ulong userID)
	{
		return mOBCharID == userID ? true : false;
	}
	
	//-------是否是自己的角色
    public bool isMe(ulong userID)
    {
        // During replay mMyCharID is 0, so this is true only for id 0.
        return mMyCharID == userID ? true : false;
    }
	
	
	//是否拥球
	public bool isMyBall
	{
		get
		{
			return isCharHaveBall(mMyCharID);
		}
	}
	public bool isCharHaveBall(ulong userID)
	{
		return SingletonO<BasketBall>.Instance.HasBall(userID) ? true : false;
	}


	//-------------------------------
	//------  CMD协议相关函数 -------
	//接收角色朝向
	public void revRotateInfoCmd(RotateInfoUserCmd cmd)
	{
		// The local character is skipped; only other characters take the server rotation in this
		// handler.
		if (isMe(cmd.charid))
		{
			return;
		}
		
		Character revchar = getCharacter(cmd.charid);
		if (revchar == null)
		{
			return;
		}
		
		revchar.mfServerRotate = cmd.rotate;
        revchar.SetMotionRotate(cmd.rotate, false);
	}
	
	//接收角色移动类型信息
	public void revMoveStateCmd(StartMoveUserCmd cmd)
	{
		Character revchar = getCharacter(cmd.charid);
		if (revchar == null)
		{
			return;
		}
		
		revchar.revStartMoveCmd(cmd);
	}
	
	//接收角色停止移动信息
	public void revStopMoveCmd(StopMoveUserCmd cmd)
	{
		Character revchar = getCharacter(cmd.charid);
		if (revchar == null)
		{
			return;
		}
		
		revchar.revStartStandCmd(cmd);
	}
	
	//接收碰撞停止
	public void revCollisionStandCmd(CollisionStandUserCmd cmd)
	{
		Character revchar = getCharacter(cmd.charid);
		if (revchar == null)
		{
			return;
		}
		
		revchar.revCollisionStandCmd(cmd);
	}
	
	public void revMovePosInfoSelfCmd(MovePosInfoSelfUserCmd cmd)
	{
		// Hands NetDelayCount the command index, the current real time in milliseconds and the
		// movement command id, then counts a receipt for CanSendWalkMsg.
		SingletonO<RalveRix.NetDelayCount>.Instance.CalDelayTime(cmd.index, (ulong)(Time.realtimeSinceStartup * 1000d), (int)Cmd.SceneUserParam.MOVE_POS_INFO_USER_CMD);

		mReceiveCount++;
	}
	
	//接收角色位置回执信息
	public void revMovePosInfoCmd(MovePosInfoUserCmd cmd)
	{
		Vector3 vec = MatchTinyUtil.ReceiveServerVec(cmd.tpos);
		// For the local character, only the server pose is stored and a receipt is counted. For
		// any other character, one that is standing is switched to move state before its pose
		// updates.
		if (isMe(cmd.charid))   //自己的角色
		{
			Character revchar = getCharacter(cmd.charid);
			if (revchar != null)
			{
				revchar.mVecServerPos = vec;
				revchar.mfServerRotate = cmd.rotate;
			}
			
			mReceiveCount++;
		}
		else
		{
			Character revchar = getCharacter(cmd.charid);
			if (revchar != null)
			{
				if (revchar.mCurState == CHARACTER_STATE.STATE_STAND)
				{
					revchar.revToMoveState();
				}
				revchar.mVecServerPos = vec;
				revchar.mfServerRotate = cmd.rotate;
			}
		}
	}
	
	//接收角色传球
	public void revPassInfoCmd(PassBallRetCmd cmd)
	{
		Character revchar = getCharacter(cmd.charid);
		if (revchar == null)
		{
			return;
		}
		
		revchar.revPassInfoCmd(cmd);
	}
	
	//接收起跳动画播放
	public void revJumpBallCmd(TipOffAnimCmd cmd)
	{
		Character revchar = getCharacter(cmd.charID);
		if (revchar == null)
		{
			return;
		}
		
		revchar.revJumpBallCmd(cmd);
	}
	
	//recv 角色的TipOff抢位置
	public void revExChangeTipOffReboundCmd(ExchangeTipOffRebound cmd)
	{
		// Always applied to the local character, whatever ids the command carries.
		Character charself = GetMyCharacter();
		if (charself == null)
		{
			return;
		}
		charself.revExChangeTipoffReboundCmd(cmd);
	}
	
	//抢断 动画启动
	public void revStealInAnimCmd(StealInAnimCmd cmd)
	{
		Character revchar = getCharacter(cmd.charid);
		if (revchar == null)
		{
			return;
		}
		revchar.revStealInAnimCmd(cmd);
	}
	
	//抢断 结果
	public void revStealOutInfoCmd(StealOutActionCmd cmd)
	{
		Character revchar = getCharacter(cmd.charid);
		if (revchar == null)
		{
			return;
		}
		revchar.revStealOutInfoCmd(cmd);
	}
	
	//接收动画抛球命令
	public void revShootBallAnimCmd(ShootBallAnimCmd cmd)
	{
		Character revchar = getCharacter(cmd.charid);
		if (revchar == null)
		{
			return;
		}
		revchar.revShootBallAnimCmd(cmd);
	}
	
	//接收传球被接到的指令
	public void RevCatchPass(PassBallInNotifyCmd cmd)
	{
		Character revchar = getCharacter(cmd.charid);
		if (revchar == null)
		{
			return;
		}
		revchar.revPassInCmd(cmd);
	}
	
	//接收拍球接球的命令
	public void revCatchFree(CatchBallInfoCmd cmd)
	{
		Character revchar = getCharacter(cmd.charid);
		if (revchar == null)
		{
			return;
		}
		revchar.revCatchFreeCmd(cmd);
	}
	
	//接收丢球的指令
	public void revLoseBall(LoseBallInfoCmd cmd)
	{
		Character revchar = getCharacter(cmd.charid);
		if (revchar == null)
		{
			return;
		}
		revchar.revLoseBallInfoCmd(cmd);
	}

	//接收角色盖球动画
	public void revBlockBallAnimCmd(BlockAnimCmd cmd)
	{
		Character charChar = getCharacter(cmd.charid);
		if (charChar == null)
		{
			return;
		}

		charChar.revBlockBallAnimCmd(cmd);
	}
	
	//接收角色盖飞球后接住动画
	public void revBlockBallCatchAnimCmd(BlockCatchAnimCmd cmd)
	{
		Character charChar = getCharacter(cmd.charID);
		if (charChar == null)
		{
			return;
		}
		
		charChar.revBlockBallCatchAnimCmd(cmd);
	}
	
	//recv 被盖命令
	public void revBeBlockedCmd(BeBlockedCmd cmd)
	{
		Character charChar = getCharacter(cmd.beCharid);
		if (charChar == null)
		{
			return;
		}

		charChar.revBeBlockedCmd(cmd);
	}
	
	//接收灌篮动画
	public void revDunkAnimCmd(DunkAnimCmd cmd)
	{
		Character charChar = getCharacter(cmd.charid);

		// The camera switches to dunk view only for a live dunk by the local character. The check
		// runs before the null return but carries its own null guard.
		if (!ReplaySys.Instance.isReplaying && charChar != null && charChar.isMe) {
			CameraSys.Instance.FollowCameraChangeToDunk ();
		}
		
		if (charChar == null)
		{
			return;
		}
		
		charChar.revDunkAnimCmd(cmd);
	}
	
	 //接收走步投
	public void revLayUpAnimCmd(LayUpAnimCmd cmd)
	{
		Character charChar = getCharacter(cmd.charid);
		if (charChar == null)
			return;
		charChar.revLayUpAnimCmd(cmd);
	}

	//接收篮板球
	public void revReboundAnimCmd(ReboundAnimCmd cmd)
	{
		Character charChar = getCharacter(cmd.charid);
		if (charChar == null)
			return;
        charChar.revReboundAnimCmd(cmd);
	}
	
	//接收补扣
	public void revTipInAnimCmd(TipInAnimCmd cmd)
	{
		Character charChar = getCharacter(cmd.charid);
		if (charChar == null)
			return;
        charChar.revTipInAnimCmd(cmd);
	}
	
	//recv camcel shoot
	public void revFreeShootCmd(FreeShootLogCmd cmd)
	{
		Character charChar = getCharacter(cmd.charid);
		if (charChar == null)
		{
			return;
		}

		charChar.revFreeShootCmd(cmd);
	}
	
	//revSendQuickMessageCmd
	public void revQuickMessageCmd(SendQuickMessageCmd cmd)
	{
		Character charChar = getCharacter(cmd.charid);
		if (charChar == null)
		{
			return;
		}
		
		charChar.PlayCharQuickMessage(cmd.msgid);
	}
	
	//rev set team member type
	public void revSetTeamMemberTyoeCmd(SetTeamMemberTypeCmd cmd)
	{
		Character charChar = getCharacter(cmd.charid);
		if (charChar == null)
		{
			return;
		}
		
		// cmd.host is cast straight to the team id. Name and effects are then rebuilt and the Q/E
		// targets recomputed.
		charChar.mTeamID = (int)cmd.host;
		charChar.ResetEffectAndName();
		
		InitPassQEInfo();
	}
	
	public void recActivateEffectCmd(ActivateEffectCmd cmd)
	{
		Character charChar = getCharacter(cmd.charid);
		if (charChar == null)
		{
			return;
		}
		charChar.recActivateEffectCmd(cmd);
	}
	
	//rec team score
	public void revTeamScoreInfoCmd(TeamScoreInfoCmd cmd)
	{
		//球动效!!
		ProfilerSample.BeginSample("getCharacter");
		Character scorechar = getCharacter(cmd.scorer);
		ProfilerSample.EndSample();
		if (scorechar == null)
		{
			return;
		}
		ProfilerSample.BeginSample("ShootEffect");
		
		// Raises GOAL_SHOOT_START with the scorer as payload. No event fires when the scorer is
		// not in the list.
		CEventMgr.Instance.TriggerEvent(new CGameEvent((uint)CGameEventId.GOAL_SHOOT_START, scorechar));
		ProfilerSample.EndSample();
		
		ProfilerSample.BeginSample("MatchTip-PlayTweenSprite");
		ProfilerSample.EndSample();
	}
	
	//接收角色掩护动画
	public void revScreenAnimCmd(ScreenAnimCmd cmd)
	{
		Character charChar = getCharacter(cmd.charid);
		if (charChar == null)
		{
			return;
		}
		charChar.revScreenAnimCmd(cmd);
	}
	
	//recv被掩护动画 
	public void revBeScreenAnimCmd(BeScreenedAnimCmd cmd)
	{
		Character charChar = getCharacter(cmd.charid);
		if (charChar == null)
		{
			return;
		}
		// The screening character is handled first. If it is missing, the screened character is
		// not processed either.
		charChar.revBeScreenAnimCmd(cmd);
		
		charChar = getCharacter(cmd.screenedCharID);
		if (charChar == null)
		{
			return;
		}
		charChar.revBeScreenAnimCmd_DestChar(cmd);
	}
	
	//背身靠—面向
	public void revFaceUpAnimCmd(FaceUpAnimCmd cmd)
	{
		Character charChar = getCharacter(cmd.charid);
		if (charChar == null)
		{
			return;
		}
		charChar.revFaceUpAnimCmd(cmd);
	}
	
	//挡拆动画
	public void revBoxOutAnimCmd(BoxOutAnimCmd cmd)
	{
		Character charChar = getCharacter(cmd.charid);
		if (charChar == null)
		{
			return;
		}
		charChar.revBoxOutAnimCmd(cmd);
	}
	
    //交叉步
	public void revCrossOverAnimCmd(CrossOverAnimCmd cmd)
	{
		Character charChar = getCharacter(cmd.charID);
		if (charChar == null)
		{
			return;
		}
		charChar.recCrossOverAnimCmd(cmd);
	}
	
	public void revDirveInAnimCmd(DirveInAnimCmd cmd)
	{
		Character charChar = getCharacter(cmd.charID);
		if (charChar == null)
		{
			return;
		}
		charChar.revDirveInAnimCmd(cmd);
	}
	
	//接收JAB结果的通知
    public void revCheckAnimCmd(CheckAnimCmd cmd)
	{
		Character charChar = getCharacter(cmd.charID);
		if (charChar == null)
		{
			return;
		}
		charChar.revCheckAnimCmd(cmd);
	}
	
    //接收切入结果的通知
	public void revCutInAnimCmd(CutInAnimCmd cmd)
	{
		Character charChar = getCharacter(cmd.charID);
		if (charChar == null)
		{
			return;
		}
		charChar.revCutAnimCmd(cmd);
	}
	
    //接收TIPOUT
	public void revTipOutAnimCmd(TipOutAnimCmd cmd)
	{
		Character charChar = getCharacter(cmd.charID);
		if (charChar == null)
		{
			return;
		}
		charChar.revTipOutCmd(cmd);
	}
	
	//背打
	public void revBackDownAnimCmd(BackDownAnimCmd cmd)
	{
		Character charChar = getCharacter(cmd.charID);
		if (charChar == null)
		{
			return;
		}
		charChar.revBackDownAnimCmd(cmd);
	}
	
	//被背打
	public void revBeBackDownAnimCmd(BeBackDownAnimCmd cmd)
	{
		Character beChar1 = getCharacter(cmd.charID);
		if (beChar1 == null)
		{
			return;
		}
		beChar1.revBeBackDownAnimCmd(cmd);
		// When the local player is the attacker, the local character also receives the echo of
		// this command.
		if (isMe(cmd.attackerid) == true)
		{
			Character meChar = GetMyCharacter();
			//这里做了个简单的服务器，来回路程比，为的是达到接口完整，后续基本不会用到			
			meChar.revBeBackDownEchoCmd(cmd);
		}
	}
	
	//接收压步
	public void revPivotAnimCmd(PivotAnimCmd cmd)
	{
		Character charChar = getCharacter(cmd.charID);
		if (charChar == null)
		{
			return;
		}
		charChar.revPivotAnimCmd(cmd);
	}
	
	//碰撞
	public void revCollisionOccurCmd(CollisionOccurCmd cmd)
	{
		Character revchar = getCharacter(cmd.collisioner);
		if (revchar == null)
		{
			return;
		}
		revchar.revCollisionCmd(cmd);
	}
	
	//飞身接
	public void revDiveCatchCmd(DiveCatchAnimCmd cmd)
	{
		Character revchar = getCharacter(cmd.charID);
		if (revchar == null)
		{
			return;
		}
		
		revchar.revDiveCatchCmd(cmd);
	}
	
	//要球
	public void revRequestBallCmd(RequestBallAnimCmd cmd)
	{
		Character revchar = getCharacter(cmd.charID);
		if (revchar == null)
		{
			return;
		}
		
		revchar.revRequestBallCmd(cmd);
	}
	
	//fake around
	public void revFakeAroundCmd(FakeTurnAroundCmd cmd)
	{
		Character revchar = getCharacter(cmd.charid);
		if (revchar == null)
		{
			return;
		}
		
		revchar.RecvFakeAroundCmd(cmd);
	}
	
	//alleyoop pass接球
	public void revAlleyoopAnimCmd(AllyoopRetAnimCmd cmd)
	{
		Character revchar = getCharacter(cmd.charid);
		if (revchar == null)
		{
			return;
		}
		
		revchar.revAlleyoopPassCmd(cmd);
	}
	
	//alleyoop 接球方的具体表现
	public void revAlleyoopCatchCmd(AllyoopStartNotifyCmd cmd)
	{
		Character revchar = getCharacter(cmd.charid);
		if (revchar == null)
		{
			return;
		}
		
		revchar.revAlleYoopCmd(cmd);
	}
	
	//传球抢断截住动画
	public void revInterceptAnimCmd(PassInterceptAnimNotifyCmd cmd)
	{
		Character revchar = getCharacter(cmd.interceptcharid);
		if (revchar == null)
		{
			return;
		}
		
		revchar.revInterceptAnimCmd(cmd);
	}
	
	public void revDisturbCmd(DisturbAnimCmd cmd)
	{
		Character revchar = getCharacter(cmd.charID);
		if (revchar == null)
		{
			return;
		}
		
		revchar.revDisturbAnimCmd(cmd);
	}
	
	//被动修正位置Cmd
	public void revCorrectPosCmd(CorrectPosInfoCmd cmd)
	{
		Character revchar = getCharacter(cmd.charid);
		if (revchar == null)
		{
			return;
		}
		
		revchar.recvCorrectPosCmd(cmd);
	}
	
	//the room's players and type, sent before the match loads
	public void revLoadingCmd(LoadingCmd cmd)
	{
		// Only CharMatchDatas is updated here. Character objects are created later, through
		// addCharMatchDatas or LoadAllRes.
		CharMatchDatas.mCurrentRoomType = cmd.type;
		CharMatchDatas.AddAllCharMatchDatas(cmd.user);
	}
	
	//a player who joins the room
	public void revAddMapUserCmd(AddMapUserCmd cmd)
	{
		CharMatchDatas.mCurrentRoomType = cmd.room_type;
		CharMatchDatas.AddSingleCharMatchData(cmd.user);
	}
	
	//交换队伍
	public void recvChangeTeamID(RetChangeMemberTypeCmd cmd)
	{
		for (int i = 0; i < cmd.type.Count; i++)
		{
			RetChangeMemberTypeCmd.MemberType tmptype = cmd.type[i];
			// Each team change is recorded in CharMatchDatas. Ball-rights visuals and Q/E targets
			// are rebuilt once, after all entries.
			CharMatchDatas.UpdateCharTeam(tmptype.charid,(uint)tmptype.member_type);
		}
		resetCharsBallRights();
		InitPassQEInfo();
	}
	
	//强制让角色转位置,OB的队伍交换了
	public void revForceChangePosCmd(ForceChangeUserPos cmd)
	{
		for (int i = 0; i < cmd.infos.Count; i++)
		{
			PosStateInfo user = cmd.infos[i];
			Character charChar = getCharacter(user.charid);
			if (charChar != null)
			{
				// The server sends a slot index, which MatchTinyUtil turns into both the position
				// and the rotation.
				Vector3 newPos = MatchTinyUtil.ReceiveServerIndexPos(user.posindex);
				float rotate = MatchTinyUtil.ReceiveServerIndexRotation(user.posindex);
				
				charChar.SetMotionPos(newPos, true);
				charChar.SetMotionRotate(rotate, true);
				charChar.mIsForceChange = true; //设置为强制换位
				
				//强制换位角色状态为静立
				charChar.revToStandState();

				charChar.showBottomEffect();
				
				// While an MVP replay is showing this command type, the character's move enum
				// switches to MoveNoBall.
				if (ReplaySys.Instance.isMVPReplaying && ReplaySys.Instance.CurSceneUserParam == SceneUserParam.FORCE_CHANGE_USER_POS)
				{
					charChar.ChangemMoveEnum(CharSkillTypeEnum.MoveNoBall);
				}
			}
		}
		
		// The event and the input-buffer clear run once, after every listed character has moved.
		CEventMgr.Instance.TriggerEvent(new CGameEvent((uint)CGameEventId.MY_FORCE_CHANGE_POS));
		InputSys.Instance.ClearBuffer();
		
		for (int i = 0; i < 3; i++) 
		{
			// Restores the working defence pairing from the baseline arrays, so marks start over
			// after the forced position change.
			mTeamate_process[i] = mTeamate[i];
			mEnemy_process[i] = mEnemy[i];
		}
	}
	
	/////////////////////
	public int attackTeamID
	{
		get
		{
			return mAttackTeamID;
		}
		set
		{
			mAttackTeamID = value;
		}
	}
	
	public bool isMyAttack
	{
		get
		{
			// Both sides are 0 before a local character exists and before possession is known, so
			// this reads true in that case.
			return mMyTeamID == attackTeamID;
		}
	}
	
	//可否得分
	public bool canScore
	{
		get
		{
			MatchSys matchSys = CGameRoot.GetGameSystem<MatchSys>();
			// Needs MatchSys.isCanGetKey as well as the stored flag. The setter only stores the
			// flag.
			if (matchSys.isCanGetKey && mCanScore)
			{
				return true;
			}
			
			return false;
		}
		set
		{
			mCanScore = value;
		}
	}
	
	public void revChangeBallPossession(ChangeBallPossessionCmd cmd)
	{
		attackTeamID = cmd.attackteam;
		canScore = cmd.canscore;
	}
	
	public void revSwitchSceneStateCmd(SwitchSceneState cmd)
	{
		Character charself = GetMyCharacter();
		if (charself == null)
		{
			return;
		}
		
        // Once mbCanJumpBall is true the handler returns early, so it never sets the flag back to
        // false. It only goes from false to true on PBSCENE_STATE_JUMPBALL.
        if (charself.mbCanJumpBall)
        {
			return;
		}

        if (cmd.state == PBSceneState.PBSCENE_STATE_JUMPBALL)
        {
            charself.mbCanJumpBall = true;
        }
        else
        {
            charself.mbCanJumpBall = false;
        }
	}
	
	//球状态变更通知
	public void revBallStateChangeCmd(BallStateChangeCmd cmd)
	{
		Vector3 pos = MatchTinyUtil.ReceiveServerVec(cmd.ballpos);
		Vector3 speed = MatchTinyUtil.ReceiveServerVec(cmd.ballspeed);
		SingletonO<BasketBall>.Instance.setBallState(cmd.charid, cmd.isfly, pos, speed);
        // After the ball state is set, a nonzero charid marks a holder, and that holder's right
        // hand is reset.
        if (cmd.charid != 0)
        {
            Character c = CharManager.Instance.getCharacter(cmd.charid);
            if (c != null)
            {
                c.ResetHand(Character.HandIndex.HAND_RIGHT);//手上有球 恢复可交换
            }
        }
	}
	
	//重置角色的效果信息比如对应的光圈信息
	public void resetCharsBallRights()
	{
		// The order is: recolour the holder's top effect, remove every bottom effect and reset
		// names, then let each character reset its own ball rights.
		resetCharsBottomStars();
		
		for (int i = 0; i < mCharacters.Count; i++)
		{
			mCharacters[i].delBottomEffect();
            mCharacters[i].ResetRoleName();
		}
		
		for (int i = 0; i < mCharacters.Count; i++)
		{
			mCharacters[i].resetCharsBallRights();
		}
	}

	public void ForceAllCharsSetSkinNormal()
	{
		for(int i=0;i<mCharacters.Count;++i)
		{
			mCharacters[i].ForceSetSkinNormal();
		}
	}

	//角色变成灰色
	public void AllCharsSetSkinGray()
	{		
		for (int i = 0; i < mCharacters.Count; i++)
			mCharacters[i].SetSkinGray();
	}

	public void AllCharsSetLodLevel(int newLoadLevel, bool bForce = false)
    {
		for (int i = 0; i < mCharacters.Count; i++)
        {
			if (mCharacters[i].mAvatar != null)
			{
				mCharacters[i].mAvatar.SetLODLevel(newLoadLevel, bForce);
			}
		}
	}

	//隐藏角色的Bottom特效
    public void hideCharsBottomStars()
    {
		for (int i = 0; i < mCharacters.Count; i++)
        {
			mCharacters[i].hideBottomEffect();
			mCharacters[i].hideTopEffect();
		}
	}

	//显示角色的Bottom特效
    public void showCharsBottomStars()
    {
		// In OB mode the observed player is used. Nothing is shown when that id or team is 0. Only
		// the current ball owner (mBelongID) gets a top effect, with BallEffect.None.
		ulong userId = isInOB ? mOBCharID : mMyCharID;
		int teamId = isInOB ? mOBTeamID : mMyTeamID;
		
		if (userId == 0 || teamId == 0)
		{
			return;
		}
		
		for (int i = 0; i < mCharacters.Count; i++)
        {
			Character c = mCharacters[i];
			if (c.mID == SingletonO<BasketBall>.Instance.mBelongID)
			{
				c.showTopEffect(BallEffect.None);
			}
		}
	}

	//重置角色的Bottom特效
    public void resetCharsBottomStars()
    {
		// Every top effect is removed, then the ball owner's is coloured as me, teammate or enemy,
		// seen from the local player or the observed one. Example: observing a team-2 player while
		// a different team-2 player holds the ball gives BallEffectTeammate.
		ulong userId = isInOB ? mOBCharID : mMyCharID;
		int teamId = isInOB ? mOBTeamID : mMyTeamID;
		
		if (userId == 0 || teamId == 0)
		{
			return;
		}
		
		for (int i = 0; i < mCharacters.Count; i++)
        {
			mCharacters[i].delTopEffect();
		}
		
		for (int i = 0; i < mCharacters.Count; i++)
        {
			Character c = mCharacters[i];
			if (c.mID == SingletonO<BasketBall>.Instance.mBelongID)
			{
				if (userId == c.mID)
				{
					c.showTopEffect(BallEffect.BallEffectMe);
				}
				else if (teamId == c.mTeamID)
				{
					c.showTopEffect(BallEffect.BallEffectTeammate);
				}
				else
				{
					c.showTopEffect(BallEffect.BallEffectEnemy);
				}
				break;
			}
		}
	}
	
	//强制角色从当前位置朝向调整到rplay的目标位置与朝向
	public void forceCharsReplayPos()
	{
		for (int i = 0; i < mCharacters.Count; i++)
        {
            // The flag is set before the forced move, so the character sees it during
            // forceReplayPosAndRotate.
            mCharacters[i].isNeedReplayForced = true;
			mCharacters[i].forceReplayPosAndRotate();
		}		
	}

	//重置角色从当前位置朝向调整到rplay的目标位置与朝向的状态
	public void resetCharsReplayForced()
	{
		for (int i = 0; i < mCharacters.Count; i++){
			mCharacters[i].isNeedReplayForced = false;
		}		
	}

	//重置所有角色的状态为静立状态
	public void resetCharsStateToStand(CHARACTER_STATE eState)
	{
		for(int i = 0; i < mCharacters.Count; ++i)
		{
			if(mCharacters[i].mCurState == eState)
			{
				mCharacters[i].revToStandState();
			}
		}
	}

	public void resetCharsStatesToStand(params CHARACTER_STATE[] eStates)
	{
		for(int i = 0; i < mCharacters.Count; ++i)
		{
            for (int j = 0; j < eStates.Length; ++j)
            {
                // The break makes a character that matches several listed states stand only once.
                if (mCharacters[i].mCurState == eStates[j])
                {
                    mCharacters[i].revToStandState();
                    break;
                }
            }
		}
	}

	//重置角色的replay的参数状态
	public void resetCharsReplayInfo(){
		for (int i = 0; i < mCharacters.Count; i++){
			mCharacters[i].isNeedReplayForced = false;
			mCharacters[i].isGoalIn = false;
		}
	}
	
	public void setCharsOutLineWidth( float fWidth = 0.003f)
	{
		for (int i = 0; i < mCharacters.Count; i++)
        {
			// Characters without an avatar are skipped.
			if (mCharacters[i].mAvatar != null)
			{
				mCharacters[i].mAvatar.SetAvatarOutLineWidth(fWidth);
			}
		}
	}
	
	public void resetSendWalkMsg()
	{
		mSendCount = mReceiveCount = 0;
	}
	
	public bool CanSendWalkMsg()
	{
		//做个限制，如果五秒之内没有回应的话就解锁
		uint time = CUtility.xtimeGetTime();

		// Blocked while sends outnumber receipts. Once 5000 ms pass since the window began, the
		// counters are forced equal and the window restarts, but this call still returns false.
		// Example: last allowed call at 10000, blocked at 12000, reset at 15200, next call
		// allowed.
		if (mSendCount > mReceiveCount)
		{
			if (time - timeCannotWalk >= 5000)
			{
				mSendCount = mReceiveCount;
				timeCannotWalk = time;
			}

			return false;
		}

		// Each allowed call moves the window start, so the 5-second wait counts from the last call
		// that was allowed.
		timeCannotWalk = time;

		return true;
	}

	public void OnCameraCloseUpTriggerCharsChangeSkinAndCharsOutLine(float fWidth = 0.003f)
	{
		ForceAllCharsSetSkinNormal();
		setCharsOutLineWidth(fWidth);
	}
    
    #region 更新防守范围信息
    /// <summary>
    /// Works only while no movie plays (MOVIE_TYPE_NONE) and once an attacking team is
    /// known. When the local team attacks, charid stays 0 and every defence area is closed. When it
    /// defends, the local player's mark is chosen and coloured green if guarded (within
    /// DefenceDistance and inside the rim cone) and red if not.
    /// </summary>
    public void UpdateDefencRule()
    {
        if (MatchSys.CurMovieType != Cmd.MovieType.MOVIE_TYPE_NONE)
            return;

        if ( attackTeamID == 0)
            return;

		List<Character> AllCharacterList = getListCharacters();
		ulong charid = 0;
		// The colour starts red. A charid still 0 at the end closes every defence area.
		Color mDefenceRange = Color.red;
        if ( mMyTeamID == attackTeamID )
        {
            charid = 0;
        }
        else
        {
            ME = GetMyCharacter();
            if (ME == null)
                return;
            // Fixed mode keeps whatever mark the pairing arrays already hold and never reassigns
            // it. The colour test uses the target's own mRimPos rather than the Basketery rim.
            if (NewBieFriendly.GetIfFixDefenceArea())
            {
                bool has = GetMyselfDefencer(out charid);
                if (has)
                {
                    Character TargetChar = getCharacter(charid);
                    if (TargetChar != null)
                    {
                        float distance = Vector3.Distance(TargetChar.mVecPos,ME.mVecPos);
                        bool IfInAngle = CalculateAngle(TargetChar.mRimPos,TargetChar.mVecPos,ME.mVecPos);
                        if (distance > ApplicationHelper.DefenceDistance || !IfInAngle)
                        {
                            mDefenceRange = Color.red;
                        }
                        else
                        {
                            mDefenceRange = Color.green;
                        }
                    }
                    else
                    {
                        charid = 0;
                    }
                }
            }
            else
            { 
            bool IfHaveDefencer = false;
            // Scans opponents within DefenceDistance of the local player whose rim cone contains
            // the local player. For each one, checks whether another teammate also covers it. The
            // first uncovered opponent becomes the local mark through AddNewDefencer and turns
            // green.
            for (int i = 0; i < AllCharacterList.Count; i++)
            {
                if (AllCharacterList[i].mTeamID != mMyTeamID)
                {
                    float distance = Vector3.Distance(AllCharacterList[i].mVecPos, ME.mVecPos);
                    if (distance > ApplicationHelper.DefenceDistance)
                    {
                        continue;
                    }
                    bool IfInAngle = CalculateAngle(SingletonO<Basketery>.Instance.GetRimPositon(), AllCharacterList[i].mVecPos, ME.mVecPos);
                    if (!IfInAngle)
                    {
                        continue;
                    }
                    for (int j = 0;j < AllCharacterList.Count;j++)
                    {
                        if (AllCharacterList[j].mTeamID == mMyTeamID && AllCharacterList[j].mID != mMyCharID)
                        {
                            float other_to_range = Vector3.Distance(AllCharacterList[i].mVecPos, AllCharacterList[j].mVecPos);
                            if (other_to_range > ApplicationHelper.DefenceDistance)
                            {
                                continue;
                            }
                            bool IfInOtherAngle = CalculateAngle(SingletonO<Basketery>.Instance.GetRimPositon(), AllCharacterList[i].mVecPos, AllCharacterList[j].mVecPos);
                            if (IfInOtherAngle)
                            {
                                IfHaveDefencer = true;
                                break;
                            }
                        }
                    }
                    if (!IfHaveDefencer)
                    {
                        charid = AllCharacterList[i].mID;
                        mDefenceRange = Color.green;
                        AddNewDefencer(AllCharacterList[i].mID);
                        break;
                    }
                    // Resets the flag before the next candidate. After this loop the flag is
                    // therefore always false, so the fallback below runs on every pass and rereads
                    // charid from the pairing arrays, which AddNewDefencer may have just changed.
                    IfHaveDefencer = false;
                }
            }
            if (!IfHaveDefencer)
            {
                // The bool result is not used. A charid of 0 finds no character, and the else
                // branch at the end keeps it at 0.
                bool has = GetMyselfDefencer(out charid);
                Character TargetChar = getCharacter(charid);
                if (TargetChar != null)
                {
                    float distance = Vector3.Distance(TargetChar.mVecPos, ME.mVecPos);
                    bool IfInAngle = CalculateAngle(SingletonO<Basketery>.Instance.GetRimPositon(), TargetChar.mVecPos, ME.mVecPos);
                    // When the current mark is out of reach, look for a teammate near that mark
                    // and inside its cone. A teammate already covering its own mark is skipped.
                    // Otherwise the local player swaps pairings with it, takes its mark and is
                    // coloured by its own distance and angle to that mark. A teammate with no mark
                    // gives charid 0. If no teammate qualifies, the mark stays and the colour
                    // stays red.
                    if (distance > ApplicationHelper.DefenceDistance || !IfInAngle)
                    {
                        for (int j = 0; j < AllCharacterList.Count; j++)
                        {
                            if (AllCharacterList[j].mTeamID == mMyTeamID && AllCharacterList[j].mID != mMyCharID)
                            {
                                float other_to_range = Vector3.Distance(AllCharacterList[j].mVecPos, TargetChar.mVecPos);
                                if (other_to_range > ApplicationHelper.DefenceDistance)
                                {
                                    continue;
                                }
                                bool IfInOtherAngle = CalculateAngle(SingletonO<Basketery>.Instance.GetRimPositon(), TargetChar.mVecPos, AllCharacterList[j].mVecPos);
                                if (!IfInOtherAngle)
                                {
                                    continue;
                                }
                                ulong DefenceID = GetDefenceCharID(AllCharacterList[j].mID);
                                Character CheckDefenceChar = getCharacter(DefenceID);
                                if (CheckDefenceChar != null)
                                {
                                    float evolve = Vector3.Distance(AllCharacterList[j].mVecPos, CheckDefenceChar.mVecPos);
                                    bool evloveAngle = CalculateAngle(SingletonO<Basketery>.Instance.GetRimPositon(), CheckDefenceChar.mVecPos, AllCharacterList[j].mVecPos);
                                    if (evloveAngle && evolve <= ApplicationHelper.DefenceDistance)
                                    {
                                        continue;
                                    }
                                    ChangeDefencePos(AllCharacterList[j].mID);
                                    charid = DefenceID;
                                    float TrueDis = Vector3.Distance(ME.mVecPos, CheckDefenceChar.mVecPos);
                                    bool TrueAngle = CalculateAngle(SingletonO<Basketery>.Instance.GetRimPositon(), CheckDefenceChar.mVecPos, ME.mVecPos);
                                    if (TrueDis > ApplicationHelper.DefenceDistance || !TrueAngle)
                                    {
                                        mDefenceRange = Color.red;
                                    }
                                    else
                                    {
                                        mDefenceRange = Color.green;
                                    }
                                    break;
                                }
                                else
                                {
                                    ChangeDefencePos(AllCharacterList[j].mID);
                                    charid = 0;
                                    break;
                                }
                            }
                        }
                    }
                    else 
                    { 
                        //Not change position
                        mDefenceRange = Color.green;
                    }
                }
                else 
                {
                    charid = 0;
                }
            }
            }
        }
		// Only the chosen mark gets its area opened and coloured; every other character's area is
		// closed. mCharUI is read for every character.
		for (int i = 0; i < AllCharacterList.Count; i++)
		{
			if (AllCharacterList[i].mID == charid)
			{
				AllCharacterList[i].mCharUI.OpenCharDefencArea = true;
				AllCharacterList[i].mCharUI.CurrentDefenceColor = mDefenceRange;
			}
			else
			{
				AllCharacterList[i].mCharUI.OpenCharDefencArea = false;
			}
		}
	}
    
    public bool GetMyselfDefencer(out ulong charid)
    {
        // Looks for the local id in the teammate array first, then the enemy array, and returns
        // the id at the same index in the other array. Example: [A, me, B] against [X, Y, Z] gives
        // Y. The result is false when that partner is 0.
        charid = 0;
        bool IfInTeammate = false;
        for (int i = 0; i < mTeamate_process.Length; i++)
        {
            if (mTeamate_process[i] == mMyCharID)
            {
                IfInTeammate = true;
                charid = mEnemy_process[i];
                break;
            }
        }
        if (!IfInTeammate)
        {
            for (int i = 0; i < mEnemy_process.Length; i++)
            {
                if (mEnemy_process[i] == mMyCharID)
                {
                    charid = mTeamate_process[i];
                    break;
                }
            }
        }
        if (charid == 0)
        {
            return false;
        }
        return true;
    }

    public GameObject GetMyselfDefencerObj()
    {
        // Returns the partner's avatar, or null when there is no partner.
        ulong charid = 0;
        GetMyselfDefencer(out charid);
        Character mychar = getCharacter(charid);
        if (mychar != null)
        {
            return mychar.mAvatarObj;
        }
        return null;
    }

    private ulong GetDefenceCharID(ulong charid)
    {
        // Same lookup as GetMyselfDefencer for any id. Returns 0 when the id is absent or has no
        // partner.
        ulong id = 0;
        bool IfInTeammate = false;
        for (int i = 0; i < mTeamate_process.Length; i++)
        {
            if (mTeamate_process[i] == charid)
            {
                IfInTeammate = true;
                id = mEnemy_process[i];
                break;
            }
        }
        if (!IfInTeammate)
        {
            for (int i = 0; i < mEnemy_process.Length; i++)
            {
                if (mEnemy_process[i] == charid)
                {
                    id = mTeamate_process[i];
                    break;
                }
            }
        }
        return id;
    }

    private void ChangeDefencePos(ulong charid)
    {
        int index_0 = 0;
        int index_1 = 0;
        bool IfTeammate = false;
        bool IfEnemy = false;
        // Swaps charid and the local id inside the same array, so the local player takes over
        // charid's partner. Example: [A, me, B] with charid B becomes [A, B, me]. The enemy array
        // is searched only when neither id is found in the teammate array.
        for (int i = 0; i < mTeamate_process.Length; i++)
        {
            if (mTeamate_process[i] == charid)
            {
                IfTeammate = true;
                index_0 = i;
            }
            if (mTeamate_process[i] == mMyCharID)
            {
                IfTeammate = true;
                index_1 = i;
            }
        }
        if (!IfTeammate)
        {
            for (int i = 0; i < mEnemy_process.Length; i++)
            {
                if (mEnemy_process[i] == charid)
                {
                    IfEnemy = true;
                    index_0 = i;
                }
                if (mEnemy_process[i] == mMyCharID)
                {
                    IfEnemy = true;
                    index_1 = i;
                }
            }
        }
        if (IfTeammate)
        {
            mTeamate_process[index_0] = mMyCharID;
            mTeamate_process[index_1] = charid;
        }
        else if (IfEnemy)
        {
            mEnemy_process[index_0] = mMyCharID;
            mEnemy_process[index_1] = charid;
        }
    }

    private void AddNewDefencer(ulong char_id)
    {
        // If char_id already has a partner, the local player swaps with that partner and so takes
        // char_id.
        ulong old_id = GetDefenceCharID(char_id);
        if (old_id != 0)
        {
            //It's his defencer
            ChangeDefencePos(old_id);
        }
        else
        {
            bool IfTeammate = false;
            // Otherwise char_id is first cleared from the opposite array, so it never has two
            // partners, and then placed opposite the local slot, which overwrites the previous
            // mark. The loops use a fixed length of 3.
            for (int i = 0; i < 3; i++)
            {
                if (mTeamate_process[i] == mMyCharID)
                {
                    IfTeammate = true;
                    for (int j = 0; j < 3; j++)
                    {
                        if (mEnemy_process[j] == char_id)
                        {
                            mEnemy_process[j] = 0;
                            break;
                        }
                    }
                    mEnemy_process[i] = char_id;
                    break;
                }
            }
            if (!IfTeammate)
            {
                for (int i = 0; i < 3; i++)
                {
                    if (mEnemy_process[i] == mMyCharID)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            if (mTeamate_process[j] == char_id)
                            {
                                mTeamate_process[j] = 0;
                                break;
                            }
                        }
                        mTeamate_process[i] = char_id;
                        break;
                    }
                }
            }
        }
    }

    private bool CalculateAngle(Vector3 basket,Vector3 target,Vector3 self)
    {
        bool IfInDefencearea = false;
        // Compares the directions from the target to the rim and from the target to the defender.
        // Vector3.Angle returns 0-180 degrees, so the lower bound always holds. Example: target
        // (0,0,10), rim (0,0,0), defender (0,0,8) gives 0° (inside), and defender (5,0,10) gives
        // 90° (outside).
        Vector3 BasketToTarget = basket - target;
        Vector3 SelfToTarget = self - target;
        float angle = Vector3.Angle(BasketToTarget,SelfToTarget);
        if (angle <= 60 && angle >= 0)
        {
            IfInDefencearea = true;
        }
        else
        {
            IfInDefencearea = false;
        }
        return IfInDefencearea;
    }
	
    public bool IsInDefenceArea(ulong aCharid,ulong bCharid)
	{
		Character achar = getCharacter(aCharid);
		Character bchar = getCharacter(bCharid);
		
		if(achar == null || bchar == null )
		{
			return false;
		}
		
		// Character a guards b when it is within DefenceDistance of b and inside b's 60° rim cone.
		// The result is false when either id is missing.
		float distance = Vector3.Distance(bchar.mVecPos, achar.mVecPos);
        bool IfInAngle = CalculateAngle(SingletonO<Basketery>.Instance.GetRimPositon(), bchar.mVecPos, achar.mVecPos);
        if (distance <= ApplicationHelper.DefenceDistance)
        {
            if (IfInAngle)
            {
				return true;
            }
        }

		return false;
	}
    #endregion

	//打印角色的材质信息
	public void PrintMaterialInfo()
	{
		// Forwards to each character in list order.
		for(int i = 0;i < mCharacters.Count; ++i)
		{
			mCharacters[i].PrintMaterialInfo();
		}
	}
}
