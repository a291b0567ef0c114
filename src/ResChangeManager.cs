/*
 * Builds and serves per-scene resource lists: for each game stage (login, hall, the two pre-match
 * modes, match) it knows which animation, sound, music, effect, UI, avatar and other bundles
 * belong there, so callers can diff two stages into bundles to unload and bundles to load. At
 * runtime LoadAllRes deserializes five XML configs from asset bundles into the m*File fields, and
 * the getters and getResAddAndDelList read from them. In the editor ComputeAllRes instead scans
 * asset folders, rebuilds those same objects and writes them back as XML. ComputeResList reads the
 * animation, sound and effect objects, so those must be computed first. The UnLoad methods clear
 * the loaded data and the singleton's stored instance.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using XUPorterJSON;
using UnityEngine;
using System.IO;
using Games.GlobeDefine;
using GameLoader.Utils;
using GameLoader;
using GameLoader.IO;
using GFrame;
using SLua;
using GCGame.Table;

/// <summary>
/// 资源加载管理
/// </summary>
public class ResChangeManager : SingletonO<ResChangeManager> {
	#region 资源关联动画
	/// <summary>
	/// Asset path of the stage-to-resource table deserialized into mResFile; the four other config
	/// paths below follow the same scheme.
	/// </summary>
	public string strResChangeName = "Resources/GameConfig/ResChangeConfig";
	private ResBelongFile mResFile = null;
	/// <summary>
	/// Animation paths split by gender and use, filled only by LoadAnimConfig and set to null by
	/// UnLoadAnim, after which their getters return null.
	/// </summary>
	private List<string> strMaleUIAnimList = new List<string>();
	private List<string> strFemaleUIAnimList = new List<string>();
	private List<string> strMalePreMatchAnimList = new List<string>();
	private List<string> strFemalePreMatchAnimList = new List<string>();
	private List<string> strMaleMatchAnimList = new List<string>();
	private List<string> strFemaleMatchAnimList = new List<string>();
	private List<string> strMaleHairAnimList = new List<string>();
	private List<string> strFemaleHairAnimList = new List<string>();
	private List<string> strMaleHairUIAnimList = new List<string>();
	private List<string> strFemaleHairUIAnimList = new List<string>();

	private string strAnimConfigName = "Resources/GameConfig/ResAnimListConfig";
	/// <summary>
	/// Substrings matched against animation paths in AddAnimList and AddAnimBundleList to choose
	/// the list an animation goes into.
	/// </summary>
	public string ResourceAnimationShow = "/show";
	public string ResourceAnimationHow = "/how";
	public string ResourceAnimationUIHair = "hairhall";
	public string ResourceAnimationEnter = "/enter";
	public string ResourceAnimationOverGame = "/overtimegame";
	public string ResourceAnimationCelebrate = "/celebrate";
	public string ResourceAnimationHair = "/hair";
	private AnimListFile mAnimFile = null;

	private string strEffectConfigName = "Resources/GameConfig/ResEffectListConfig";
	private EffectListFile mEffectFile = null;

	private string strGameDataConfigName = "Resources/GameConfig/ResGameDataConfig";
	private GameDataFile mGameDataFile = null;

	private	string strSoundConfigName = "Resources/GameConfig/ResSoundListConfig";
	private SoundListFile mSoundFile = null;

	/// <summary>
	/// Loads every config from its asset bundle; a config that fails to deserialize leaves its
	/// field null, and the getters then return null or fall back to defaults.
	/// </summary>
	public void LoadAllRes() {
		LoadAnimConfig ();
		LoadSoundConfig ();
		LoadEffectConfig ();
		LoadGameDataConfig ();
		LoadResChangeConfig ();
	}

	void LoadResChangeConfig() {
		mResFile = (ResBelongFile)XMLHelper.DeSerializerObjectFromAssert( strResChangeName, typeof(ResBelongFile), LoadDataType.AssetBundleType );
	}
	/// <summary>
	/// Convenience overload that builds the full resource list of each stage and diffs them, giving
	/// what to release when leaving sourceType and what to load for targetType.
	/// </summary>
	public void getResAddAndDelList(ResGameType sourceType, ResGameType targetType, ref List<string> outDelList, ref List<string> outAddList) {
		getResAddAndDelList(getResBelongList(sourceType), getResBelongList(targetType), ref outDelList, ref outAddList);
	}
	/// <summary>
	/// Set difference by string equality. Example: source [a,b,c], target [b,c,d] gives shared
	/// [b,c], so "a" is appended to outDelList and "d" to outAddList. Both output lists must
	/// already exist, since results are appended and not assigned; all four lists must be non-null.
	/// Nested loops make this quadratic in list size.
	/// </summary>
	public void getResAddAndDelList(List<string> sourceList, List<string> targetList, ref List<string> outDelList, ref List<string> outAddList) {
		// Names present in both lists; a name repeated in either list is added once per matching
		// pair, which only affects how long the membership checks below take.
		List<string> sameList = new List<string>();
		for (int i = 0; i < targetList.Count; i++) {
			for (int j = 0; j < sourceList.Count; j++) {
				if (targetList[i].Equals(sourceList[j])) {
					sameList.Add(targetList[i]);
				}
			}
		}
		bool inList = false;
		// Anything in the source stage that the target stage does not share is to be released.
		for (int i = 0; i < sourceList.Count; i ++) {
			inList = false;
			for (int j = 0; j < sameList.Count; j++) {
				if (sourceList[i].Equals(sameList[j])) {
					inList = true;
					break;
				}
			}
			if (inList == false) {
				outDelList.Add(sourceList[i]);
			}
		}
		// Anything in the target stage that the source stage does not already hold is to be
		// loaded.
		for (int i = 0; i < targetList.Count; i++) {
			inList = false;
			for (int j = 0; j < sameList.Count; j++) {
				if (targetList[i].Equals(sameList[j])) {
					inList = true;
					break;
				}
			}
			if (inList == false) {
				outAddList.Add(targetList[i]);
			}
		}

	}
	/// <summary>
	/// Concatenates the lists of every belong type from Belong_Anim through Belong_Other, relying
	/// on those enum values being contiguous integers. Never returns null: when mResFile is missing
	/// the per-type call gives null and is skipped, so the result is empty.
	/// </summary>
	public List<string> getResBelongList(ResGameType gameType) {
		List<string> list = new List<string>();
		List<string> subList = null;
		for (int i = (int)ResBelongType.Belong_Anim; i <= (int)(ResBelongType.Belong_Other); i++) {
			subList = getResBelongList(gameType, (ResBelongType)i);
			if (subList != null) {
				list.AddRange(subList);
			}
		}
		return list;
	}
	/// <summary>
	/// Looks up one stage and belong type, then appends runtime extras for some combinations.
	/// Returns null only when no config is loaded.
	/// </summary>
	List<string> getResBelongList(ResGameType gameType, ResBelongType belongType) {
		if (mResFile == null) {
			return null;
		}
		List<string> outList = null;
		for (int i = 0; i < mResFile.mResBelongData.Count; i++) {
			ResBelongData rbd = mResFile.mResBelongData[i];
			if (rbd.gameType != gameType) {
				continue;
			}
			for (int j = 0; j < rbd.mResBelongST.Count; j++) {
				ResBelongST rbs = rbd.mResBelongST[j];
				if (rbs.resType != belongType) {
					continue;
				}
				// GetRange makes a new list, so the extras appended below never modify the cached
				// config. The inner break stops at the first matching belong type, but the outer
				// loop keeps going, so if several entries share a game type the last one wins.
				outList = rbs.mResNameList.GetRange(0, rbs.mResNameList.Count);
				break;
			}
		}
		// A stage or type absent from the config still yields an empty list, so the extras below
		// still get added.
		if (outList == null) {
			outList = new List<string>();
		}
		// Match sounds depend on voice mode and on the characters in the match, and Match "other"
		// resources on the match roster, so they are computed here rather than stored in the
		// config.
		if (gameType == ResGameType.Res_Match && belongType == ResBelongType.Belong_Sound) {
			addMatchNeedSoundList(ref outList);
		} else if ((gameType == ResGameType.Res_PreMatch_Guide || gameType == ResGameType.Res_Match) && belongType == ResBelongType.Belong_Avatar) {
		} else if (gameType == ResGameType.Res_Match && belongType == ResBelongType.Belong_Other) {
			addMatchNeedOtherList(ref outList);
		} else if (gameType == ResGameType.Res_Hall && belongType == ResBelongType.Belong_Anim) {
			addFilterAnimInHall(ref outList);
		} else if (gameType == ResGameType.Res_Login) {
			addHeadIconList (ref outList);
		}
		
		return outList;
	}
	/// <summary>
	/// Appends bundleName to every belong entry of the given type under every entry of the given
	/// stage. Does nothing if no ResBelongData or ResBelongST matches, and performs no duplicate
	/// check.
	/// </summary>
	void addResList(ResGameType gameType, ResBelongType belongType, string bundleName) {
		if (mResFile == null) {
			return;
		}
		for (int i = 0; i < mResFile.mResBelongData.Count; i++) {
			ResBelongData rbd = mResFile.mResBelongData[i];
			if (rbd.gameType != gameType) {
				continue;
			}
			for (int j = 0; j < rbd.mResBelongST.Count; j++) {
				ResBelongST rbs = rbd.mResBelongST[j];
				if (rbs.resType != belongType) {
					continue;
				}
				rbs.mResNameList.Add(bundleName);
			}
		}
	}
	/// <summary>
	/// Editor-side rebuild. Order matters: ComputeResList reads the animation, sound and effect
	/// lists through getAnimBundleName, getSoundBundleFiles and getEffectBundleFiles, so those
	/// three must be rebuilt first.
	/// </summary>
	public void ComputeAllRes() {
		ComputeAnimList ();
		ComputeSoundList ();
		ComputeEffectList ();
		ComputeGameDataList ();
		ComputeResList ();
	}
	/// <summary>
	/// Starts from a fresh table with one empty entry per stage, fills it from the other configs
	/// and from folder scans, then writes it to ResChangeConfig.xml.
	/// </summary>
	void ComputeResList() {
		mResFile = new ResBelongFile();
		mResFile.mResBelongData.Add(new ResBelongData(ResGameType.Res_Login));
		mResFile.mResBelongData.Add(new ResBelongData(ResGameType.Res_Hall));
		mResFile.mResBelongData.Add(new ResBelongData(ResGameType.Res_PreMatch_Guide));
		mResFile.mResBelongData.Add(new ResBelongData(ResGameType.Res_PreMatch_Free));
		mResFile.mResBelongData.Add(new ResBelongData(ResGameType.Res_Match));
		AddResAnimList();
		AddResUIList();
		AddResMusicList();
		AddResSoundList();
		AddResEffectList();
		SaveResChanges();
	}
	#region 资源列表
	/// <summary>
	/// Scans built music bundles in the AssetBundles folder next to the project's Assets folder,
	/// which is what replacing "Assets" in Application.dataPath gives, and assigns each bundle to
	/// stages by keywords in its lowercased path.
	/// </summary>
	void AddResMusicList() {
		string dataPath = Application.dataPath;
		string filePath = ABPathHelper.ResourceGameMusic;

		dataPath = dataPath.Replace ("Assets", "AssetBundles/");
		dataPath = dataPath + ABPathHelper.platformFolder + "/";
		if (!System.IO.Directory.Exists(dataPath + filePath))
		{
			return;
		}

		// Each path must contain the lowercase "resources", because LastIndexOf returning -1 would
		// make Substring throw. Example:
		// ".../AssetBundles/<platform>/resources/music/hall.unity3d" becomes
		// "resources/music/hall".
		string[] files = System.IO.Directory.GetFiles(dataPath + filePath, "*.unity3d", System.IO.SearchOption.AllDirectories);
		foreach(var item in files)
		{
			//获取路径
			string path = item;
			string ex = Path.GetExtension(path);
			if( !string.IsNullOrEmpty(ex) ) {
				path = path.Replace(ex, string.Empty);
			}
			path = path.Replace("\\","/");
			int index = path.LastIndexOf("resources");
			path = path.Substring(index, path.Length - index);
			string lpath = path.ToLower ();
			// Checks run in order, so a path containing both "login" and "match" counts only as
			// login. Login music also goes into Match, and "match_02" music goes into both
			// pre-match stages rather than Match.
			if( lpath.Contains("login") ) {
				addResList(ResGameType.Res_Login, ResBelongType.Belong_Music, path);
				addResList(ResGameType.Res_Match, ResBelongType.Belong_Music, path);
			} else if( lpath.Contains("hall") ) {
				addResList(ResGameType.Res_Hall, ResBelongType.Belong_Music, path);
			} else if( lpath.Contains("match") ) {
				if (lpath.Contains ("match_02")) {
					addResList (ResGameType.Res_PreMatch_Guide, ResBelongType.Belong_Music, path);
					addResList (ResGameType.Res_PreMatch_Free, ResBelongType.Belong_Music, path);
				} else {
					addResList (ResGameType.Res_Match, ResBelongType.Belong_Music, path);
				}
			}
		}
	}
	/// <summary>
	/// Copies each sound category from mSoundFile into the stages that use it: UI sounds into every
	/// stage, role-touch sounds into login, hall and free pre-match, match sounds into every stage
	/// except login, and guide sounds only into the guided pre-match. The CV and RV voice lists are
	/// not copied; getResBelongList adds them for Match at runtime.
	/// </summary>
	void AddResSoundList() {
		string path = string.Empty;
		List<string> sList = null;

		sList = getSoundBundleFiles (SoundListType.Type_UI);
		for (int i = 0; i < sList.Count; i++) {
			path = sList [i];
			addResList (ResGameType.Res_Login, ResBelongType.Belong_Sound, path);
			addResList (ResGameType.Res_Hall, ResBelongType.Belong_Sound, path);
			addResList (ResGameType.Res_PreMatch_Free, ResBelongType.Belong_Sound, path);
			addResList (ResGameType.Res_PreMatch_Guide, ResBelongType.Belong_Sound, path);
			addResList (ResGameType.Res_Match, ResBelongType.Belong_Sound, path);
		}
		sList = getSoundBundleFiles (SoundListType.Type_UIRole);
		for (int i = 0; i < sList.Count; i++) {
			path = sList [i];
			addResList (ResGameType.Res_Login, ResBelongType.Belong_Sound, path);
			addResList (ResGameType.Res_Hall, ResBelongType.Belong_Sound, path);
			addResList (ResGameType.Res_PreMatch_Free, ResBelongType.Belong_Sound, path);
		}
		sList = getSoundBundleFiles (SoundListType.Type_Match);
		for (int i = 0; i < sList.Count; i++) {
			path = sList [i];
			addResList (ResGameType.Res_Hall, ResBelongType.Belong_Sound, path);
			addResList (ResGameType.Res_PreMatch_Guide, ResBelongType.Belong_Sound, path);
			addResList (ResGameType.Res_PreMatch_Free, ResBelongType.Belong_Sound, path);
			addResList (ResGameType.Res_Match, ResBelongType.Belong_Sound, path);
		}
		sList = getSoundBundleFiles (SoundListType.Type_Guide);
		for (int i = 0; i < sList.Count; i++) {
			path = sList [i];
			addResList (ResGameType.Res_PreMatch_Guide, ResBelongType.Belong_Sound, path);
		}
	}
	/// <summary>
	/// Copies each effect category into stages: base effects everywhere, UI effects into login,
	/// hall and free pre-match, match effects into every stage except login, and the guide and PvP
	/// sets only into the guided pre-match and Match respectively.
	/// </summary>
	void AddResEffectList() {
		string path = string.Empty;
		List<string> eList = null;

		eList = getEffectBundleFiles (EffectListType.Type_Base);
		for (int i = 0; i < eList.Count; i++) {
			path = eList [i];
			addResList (ResGameType.Res_Login, ResBelongType.Belong_Effect, path);
			addResList (ResGameType.Res_Hall, ResBelongType.Belong_Effect, path);
			addResList (ResGameType.Res_Match, ResBelongType.Belong_Effect, path);
			addResList (ResGameType.Res_PreMatch_Free, ResBelongType.Belong_Effect, path);
			addResList (ResGameType.Res_PreMatch_Guide, ResBelongType.Belong_Effect, path);
		}
		eList = getEffectBundleFiles (EffectListType.Type_UI);
		for (int i = 0; i < eList.Count; i++) {
			path = eList [i];
			addResList (ResGameType.Res_Login, ResBelongType.Belong_Effect, path);
			addResList (ResGameType.Res_Hall, ResBelongType.Belong_Effect, path);
			addResList (ResGameType.Res_PreMatch_Free, ResBelongType.Belong_Effect, path);
		}
		eList = getEffectBundleFiles (EffectListType.Type_Match);
		for (int i = 0; i < eList.Count; i++) {
			path = eList [i];
			addResList (ResGameType.Res_Hall, ResBelongType.Belong_Effect, path);
			addResList (ResGameType.Res_Match, ResBelongType.Belong_Effect, path);
			addResList (ResGameType.Res_PreMatch_Free, ResBelongType.Belong_Effect, path);
			addResList (ResGameType.Res_PreMatch_Guide, ResBelongType.Belong_Effect, path);
		}
		eList = getEffectBundleFiles (EffectListType.Type_MatchGuide);
		for (int i = 0; i < eList.Count; i++) {
			path = eList [i];
			addResList (ResGameType.Res_PreMatch_Guide, ResBelongType.Belong_Effect, path);
		}
		eList = getEffectBundleFiles (EffectListType.Type_MatchPVP);
		for (int i = 0; i < eList.Count; i++) {
			path = eList [i];
			addResList (ResGameType.Res_Match, ResBelongType.Belong_Effect, path);
		}
	}
	/// <summary>
	/// Copies animation bundle names into stages: UI animations into login, hall and free
	/// pre-match, pre-match animations into hall and both pre-match stages, and match animations
	/// only into Match.
	/// </summary>
	void AddResAnimList() {
		string path = string.Empty;
		List<string> aList = null;

		aList = getAnimBundleName (AnimListType.Type_UIAnim);
		for (int i = 0; i < aList.Count; i++) {
			path = aList [i];
			addResList (ResGameType.Res_Login, ResBelongType.Belong_Anim, path);
			addResList (ResGameType.Res_Hall, ResBelongType.Belong_Anim, path);
			addResList (ResGameType.Res_PreMatch_Free, ResBelongType.Belong_Anim, path);
		}

		aList = getAnimBundleName (AnimListType.Type_PreMatchAnim);
		for (int i = 0; i < aList.Count; i++) {
			path = aList [i];
			addResList (ResGameType.Res_Hall, ResBelongType.Belong_Anim, path);
			addResList (ResGameType.Res_PreMatch_Free, ResBelongType.Belong_Anim, path);
			addResList (ResGameType.Res_PreMatch_Guide, ResBelongType.Belong_Anim, path);
		}

		aList = getAnimBundleName (AnimListType.Type_MatchAnim);
		for (int i = 0; i < aList.Count; i++) {
			path = aList [i];
			addResList (ResGameType.Res_Match, ResBelongType.Belong_Anim, path);
		}
	}
	void AddResAvatarList() {
	}
	/// <summary>
	/// Fixed panel bundle names per stage. Hall and free pre-match are each given both the hall
	/// panel list and the free pre-match list, so the two stages hold the same UI set.
	/// </summary>
	void AddResUIList() {
		string[] loginPanelList = new string[]{"loginuipanel.unity3d", "chooserolepanel.unity3d"};
		string[] hallPanelList = new string[]{"hallpanel.unity3d", "friendspanel.unity3d", "coachsyspanel.unity3d", "skillpanel.unity3d", "taskpanel.unity3d",
			"settingspanel.unity3d", "characterui.unity3d", "trainskillpanel.unity3d", "fsrankpanel.unity3d", "qualifyrankpanel.unity3d", "chatemojipanel.unity3d", "newguidepanel.unity3d"};
		string[] preMatchGuidePanelList = new string[]{"matchtext.unity3d", "charuiprefab.unity3d", "basematchuipanel.unity3d", "guidepanel.unity3d", "oppanel.unity3d"};
		string[] preMatchFreePanelList = new string[]{"matchtext.unity3d", "charuiprefab.unity3d", "basematchuipanel.unity3d", "matchmodelpanel.unity3d", "oppanel.unity3d", "invitatefriendpanel.unity3d"};
		string[] matchPanelList = new string[]{"matchtext.unity3d", "screeneffectpanel.unity3d", "charuiprefab.unity3d", "basematchuipanel.unity3d",
			"newscorepanel.unity3d", "oppanel.unity3d", "matchtalkpanel.unity3d", "giveuppanel.unity3d"};
		AddResUIList (ResGameType.Res_Login, loginPanelList);
		AddResUIList (ResGameType.Res_Hall, hallPanelList);
		AddResUIList (ResGameType.Res_PreMatch_Free, hallPanelList);
		AddResUIList (ResGameType.Res_PreMatch_Guide, preMatchGuidePanelList);
		AddResUIList (ResGameType.Res_Hall, preMatchFreePanelList);
		AddResUIList (ResGameType.Res_PreMatch_Free, preMatchFreePanelList);
		AddResUIList (ResGameType.Res_Match, matchPanelList);
	}
	/// <summary>
	/// Searches the built character UI bundle folder recursively for each listed file name and
	/// records the first hit as a "resources/..." path without extension; names with no match are
	/// skipped silently.
	/// </summary>
	void AddResUIList(ResGameType type, string[] resUIList) {
		string dataPath = Application.dataPath;
		string filePath = ABPathHelper.ResourceCharacterui;

		dataPath = dataPath.Replace ("Assets", "AssetBundles/");
		dataPath = dataPath + ABPathHelper.platformFolder + "/";
		if (!System.IO.Directory.Exists(dataPath + filePath))
		{
			return;
		}

		for (int i = 0; i < resUIList.Length; i++) {
			string[] files = System.IO.Directory.GetFiles(dataPath + filePath, resUIList[i], System.IO.SearchOption.AllDirectories);
			if (files.Length > 0) {
				string path = files [0];
				string ex = Path.GetExtension (path);
				if (!string.IsNullOrEmpty (ex)) {
					path = path.Replace (ex, string.Empty);
				}
				path = path.Replace ("\\", "/");
				int index = path.LastIndexOf ("resources");
				path = path.Substring (index, path.Length - index);
				addResList (type, ResBelongType.Belong_UI, path);
			}
		}		
	}
	void AddResOtherList() {
	}
	#endregion
	/// <summary>
	/// Writes under Assets/Resources, so this is meant for editor use, not for a built player.
	/// </summary>
	void SaveResChanges() {
		string path = "Assets/Resources/GameConfig/ResChangeConfig.xml";
		XMLHelper.SerializerObject (path, mResFile);
	}
	#endregion


	#region 释放所有资源
	/// <summary>
	/// Releases animation, sound, effect and game data configs. mResFile is not cleared here.
	/// </summary>
	public void UnLoadAll() {
		UnLoadAnim ();
		UnLoadSound ();
		UnLoadEffect ();
		UnLoadGameData ();
	}
	#endregion

	#region 读取配置文件
	/// <summary>
	/// After deserializing, sorts every path into the gender and use lists that the get*AnimList
	/// accessors return.
	/// </summary>
	void LoadAnimConfig() {
		mAnimFile = (AnimListFile)XMLHelper.DeSerializerObjectFromAssert( strAnimConfigName, typeof(AnimListFile), LoadDataType.AssetBundleType );
		if (mAnimFile == null) {
			return;
		}
		string path = string.Empty;
		for (int i = 0; i < mAnimFile.mAnims.Count; i++) {
			AnimListData ad = mAnimFile.mAnims[i];
			if (ad.animType == AnimListType.Type_UIAnim) {
				for (int j = 0; j < ad.mFiles.Count; j++) {
					path = ad.mFiles[j];
					// The hairhall checks must come before the general male and female checks,
					// because hairhall paths also contain "resources/animation/male" or
					// "resources/animation/female".
					if (path.Contains ("resources/animation/male/hairhall")) {
						strMaleHairUIAnimList.Add (path);
					} else if (path.Contains ("resources/animation/female/hairhall")) {
						strFemaleHairUIAnimList.Add (path);
					} else if (path.Contains ("resources/animation/male")) {
						strMaleUIAnimList.Add (path);
					} else if (path.Contains ("resources/animation/female")) {
						strFemaleUIAnimList.Add (path);
					}
				}
			} else if (ad.animType == AnimListType.Type_PreMatchAnim) {
				for (int j = 0; j < ad.mFiles.Count; j++) {
					path = ad.mFiles[j];
					// Hair animations are left out of the pre-match lists; only match animation
					// data feeds the hair lists.
					if (path.Contains ("animation/male/hair") || path.Contains ("animation/female/hair")) {
						continue;
					}
					if (path.Contains ("animation/male")) {
						strMalePreMatchAnimList.Add (path);
					} else if (path.Contains ("animation/female")) {
						strFemalePreMatchAnimList.Add (path);
					}
				}
			} else if (ad.animType == AnimListType.Type_MatchAnim) {
				for (int j = 0; j < ad.mFiles.Count; j++) {
					path = ad.mFiles[j];
					if (path.Contains ("animation/male/hair")) {
						strMaleHairAnimList.Add (path);
					} else if (path.Contains ("animation/female/hair")) {
						strFemaleHairAnimList.Add (path);
					} else if (path.Contains ("animation/male")) {
						strMaleMatchAnimList.Add (path);
					} else if (path.Contains ("animation/female")) {
						strFemaleMatchAnimList.Add (path);
					}
				}
			}
		}
	} 
	public List<string> getMaleUIAnimList() {
		return strMaleUIAnimList;
	}
	public List<string> getFemaleUIAnimList() {
		return strFemaleUIAnimList;
	}
	/// <summary>
	/// Picks the full match set while CGameRoot is in the Match state and the pre-match set in
	/// every other state, so the result changes as the game state changes.
	/// </summary>
	public List<string> getMaleMatchAnimList() {
		if (CGameRoot.CurState == EStateType.Match) {
			return strMaleMatchAnimList;
		} else {
			return strMalePreMatchAnimList;
		}
	}
	public List<string> getFemaleMatchAnimList() {
		if (CGameRoot.CurState == EStateType.Match) {
			return strFemaleMatchAnimList;
		} else {
			return strFemalePreMatchAnimList;
		}
	}
	public List<string> getFemaleHairAnimList() {
		return strFemaleHairAnimList;
	}
	public List<string> getMaleHairAnimList() {
		return strMaleHairAnimList;
	}
	public List<string> getFemaleHairUIAnimList() {
		return strFemaleHairUIAnimList;
	}
	public List<string> getMaleHairUIAnimList() {
		return strMaleHairUIAnimList;
	}
	/// <summary>
	/// Returns null when no animation config is loaded; AddResAnimList takes Count on the result,
	/// so ComputeAnimList must run before it.
	/// </summary>
	public List<string> getAnimBundleName(AnimListType type) {
		if (mAnimFile == null) {
			return null;
		}
		return mAnimFile.getAnimBundleName(type);
	}
	public List<string> getAnimFileName(AnimListType type) {
		if (mAnimFile == null) {
			return null;
		}
		return mAnimFile.getAnimFileName(type);
	}
	/// <summary>
	/// Hook for the hall animation list; it leaves the list unchanged.
	/// </summary>
	void addFilterAnimInHall(ref List<string> strFullResList) {
	}
	/// <summary>
	/// Looks up the Lua function from the Lua service on every read; nothing is cached here.
	/// </summary>
	public LuaFunction hallRoleSex { get { return SingletonO<MyLuaSrv>.Instance.GetFunction ("BridgingClass.GetHallRoleSex"); } }
	#endregion

	#region 设置配置文件

	/// <summary>
	/// Rebuilds the animation config with one entry per animation type, from source .anim clips of
	/// both genders and from built bundles, then saves it to ResAnimListConfig.xml.
	/// </summary>
	void ComputeAnimList() {
		mAnimFile = new AnimListFile ();
		mAnimFile.mAnims.Add (new AnimListData (AnimListType.Type_UIAnim));
		mAnimFile.mAnims.Add (new AnimListData (AnimListType.Type_PreMatchAnim));
		mAnimFile.mAnims.Add (new AnimListData (AnimListType.Type_MatchAnim));
		AddAnimList (ABPathHelper.ResourceMaleAnim);
		AddAnimList (ABPathHelper.ResourceFemaleAnim);
		AddAnimBundleList (ABPathHelper.ResourceAnimation);
		SaveAnims();
	}
	/// <summary>
	/// Scans source .anim files under Assets and records them with the flag set to false, meaning
	/// not a bundle entry. Show and hairhall clips are UI animations; enter, celebrate and
	/// overtimegame clips are match-only; every other clip goes into both pre-match and match.
	/// </summary>
	void AddAnimList(string filePath) {
		string dataPath = Application.dataPath;
		dataPath = dataPath + "/";
		if (!System.IO.Directory.Exists(dataPath + filePath))
		{
			return;
		}
		string[] files = System.IO.Directory.GetFiles(dataPath + filePath, "*.anim", System.IO.SearchOption.AllDirectories);
		foreach(var item in files)
		{
			//获取路径
			string path = item;
			string ex = Path.GetExtension(path);
			if( !string.IsNullOrEmpty(ex) ) {
				path = path.Replace(ex, string.Empty);
			}
			path = path.Replace("\\","/");
			int index = path.LastIndexOf("resources");
			path = path.Substring(index, path.Length - index);
			if( path.Contains(ResourceAnimationShow) || path.Contains(ResourceAnimationUIHair) ) {
				mAnimFile.insertAnimFileName(AnimListType.Type_UIAnim, false, path);
			} else if( path.Contains (ResourceAnimationEnter) || path.Contains(ResourceAnimationCelebrate) || path.Contains (ResourceAnimationOverGame) ) {
				mAnimFile.insertAnimFileName(AnimListType.Type_MatchAnim, false, path);
			} else {
				mAnimFile.insertAnimFileName(AnimListType.Type_PreMatchAnim, false, path);
				mAnimFile.insertAnimFileName(AnimListType.Type_MatchAnim, false, path);
			}
		}
	}
	/// <summary>
	/// Same classification as AddAnimList, but for built .unity3d bundles under StreamingAssets for
	/// the current platform, recorded with the flag set to true.
	/// </summary>
	void AddAnimBundleList(string filePath) {
		string dataPath = Application.streamingAssetsPath + "/";
		dataPath = dataPath + ABPathHelper.platformFolder + "/";
		if (!System.IO.Directory.Exists(dataPath + filePath))
		{
			return;
		}
		string[] files = System.IO.Directory.GetFiles(dataPath + filePath, "*.unity3d", System.IO.SearchOption.AllDirectories);
		foreach(var item in files)
		{
			//获取路径
			string path = item;
			string ex = Path.GetExtension(path);
			if( !string.IsNullOrEmpty(ex) ) {
				path = path.Replace(ex, string.Empty);
			}
			path = path.Replace("\\","/");
			int index = path.LastIndexOf("resources");
			path = path.Substring(index, path.Length - index);
			if( path.Contains(ResourceAnimationShow) || path.Contains(ResourceAnimationUIHair) ) {
				mAnimFile.insertAnimFileName(AnimListType.Type_UIAnim, true, path);
			} else if( path.Contains (ResourceAnimationEnter)  || path.Contains(ResourceAnimationCelebrate) || path.Contains (ResourceAnimationOverGame) ) {
				mAnimFile.insertAnimFileName(AnimListType.Type_MatchAnim, true, path);
			} else {
				mAnimFile.insertAnimFileName(AnimListType.Type_PreMatchAnim, true, path);
				mAnimFile.insertAnimFileName(AnimListType.Type_MatchAnim, true, path);
			}
		}
	}
	void SaveAnims() {
		string path = "Assets/Resources/GameConfig/ResAnimListConfig.xml";
		XMLHelper.SerializerObject (path, mAnimFile);
	}
	/* 释放由动画加载的资源 */
	void UnLoadAnim() {
		if (mAnimFile != null) {
			mAnimFile.Clear ();
			mAnimFile = null;
		}
		strMaleUIAnimList = null;
		strFemaleUIAnimList = null;
		strMalePreMatchAnimList = null;
		strFemalePreMatchAnimList = null;
		strMaleMatchAnimList = null;
		strFemaleMatchAnimList = null;
		strMaleHairAnimList = null;
		strFemaleHairAnimList = null;
		strMaleHairUIAnimList = null;
		strFemaleHairUIAnimList = null;
		// Clears the singleton's stored instance field, as each UnLoad method here also does.
		_instance = null;
	}
	#endregion

	/* 获得在比赛场景中需要的模型角色的资源 */
	public void addMatchNeedAvatarList(ref List<string> fullResList) {
		// Collects the avatar bundles needed by everyone in the current match: model parts from
		// each role's model plus the art resource of each costume worn. A missing table manager
		// leaves the list unchanged.
		TableMgrSys tableMgrSys = TableMgrSys.Instance;
		if (tableMgrSys == null) {
			return;
		}
		List<int> strAvatarList = new List<int>();
		Dictionary<ulong, CharMatchData> charDictionary = CharMatchDatas.GetAllCharMatchDatas();
		foreach (CharMatchData charMatchData in charDictionary.Values) {
			RoleBase roleBase = tableMgrSys.GetRoleBase((int)charMatchData.roleid);
			if (roleBase != null) {
				ModelBase modelBase = tableMgrSys.GetModelBase((int)(roleBase.modelID));
				if (modelBase != null) {
					strAvatarList.AddRange (modelBase.mParts);
				}
			}
			for (int i = 0; i < charMatchData.costumeid.Count; i++) {
				Costume costume = tableMgrSys.GetCostume((int)charMatchData.costumeid[i]);
				if (costume != null && costume.ArtResource != 0) {
					strAvatarList.Add ((int)costume.ArtResource);
				}
			}
		}
		// Id 0 means no part and is skipped, like ids with no AvatarBase row.
		for (int i = 0; i < strAvatarList.Count; i++) {
			int avatarid = strAvatarList [i];
			if (avatarid == 0) {
				continue;
			}
			AvatarBase avatarbase = tableMgrSys.GetAvatarBase (avatarid);
			if (avatarbase == null) {
				continue;
			}
			string path = CAvatarPreEdit.GetResoursePath (avatarbase);
			if (!string.IsNullOrEmpty (path)) {
				// Normalizes to the bundle naming used by ABManager: lowercase, with
				// ABPathHelper's prefix and suffix added only if missing. Bundles that are already
				// loaded or already listed are not added.
				path = path.ToLower ();
				if (!path.Contains (ABPathHelper.ResourcePrefix)) {
					path = ABPathHelper.ResourcePrefix + path;
				}
				if (!path.Contains (ABPathHelper.ResourceSuffix)) {
					path = path + ABPathHelper.ResourceSuffix;
				}
				if (!SingletonO<ABManager>.Instance.IsLoaded (path)) {
					if (!fullResList.Contains (path)) {
						fullResList.Add (path);
					}
				}
			}
		}
	}

	#region Effect相关
	/// <summary>
	/// Loads the effect config from its asset bundle; a failed load leaves mEffectFile null and
	/// getEffectBundleFiles returns null.
	/// </summary>
	void LoadEffectConfig() {
		mEffectFile = (EffectListFile)XMLHelper.DeSerializerObjectFromAssert( strEffectConfigName, typeof(EffectListFile), LoadDataType.AssetBundleType );
	}
	public List<string> getEffectBundleFiles(EffectListType type) {
		if (mEffectFile == null) {
			return null;
		}
		return mEffectFile.getEffectFiles (type);
	}
	/// <summary>
	/// Rebuilds the effect config with one entry per effect type. Each type holds the single bundle
	/// path named by its ABPathHelper constant, then the config is saved to
	/// ResEffectListConfig.xml.
	/// </summary>
	void ComputeEffectList() {
		mEffectFile = new EffectListFile();
		mEffectFile.mEffects.Add (new EffectListData (EffectListType.Type_Base));
		mEffectFile.mEffects.Add (new EffectListData (EffectListType.Type_UI));
		mEffectFile.mEffects.Add (new EffectListData (EffectListType.Type_Match));
		mEffectFile.mEffects.Add (new EffectListData (EffectListType.Type_MatchPVP));
		mEffectFile.mEffects.Add (new EffectListData (EffectListType.Type_MatchGuide));
		AddEffectBundleList (ABPathHelper.ResourceBaseEffect, EffectListType.Type_Base);
		AddEffectBundleList (ABPathHelper.ResourceGameEffect, EffectListType.Type_UI);
		AddEffectBundleList (ABPathHelper.ResourceMatchEffect, EffectListType.Type_Match);
		AddEffectBundleList (ABPathHelper.ResourceMatchEffectGuide, EffectListType.Type_MatchGuide);
		AddEffectBundleList (ABPathHelper.ResourceMatchEffectPVP, EffectListType.Type_MatchPVP);
		SaveEffects ();
	}
	/// <summary>
	/// No directory scan and no existence check: the constant path is only normalized. Example:
	/// ".../AssetBundles/&lt;platform&gt;/resources/effect/x.unity3d" is stored as
	/// "resources/effect/x".
	/// </summary>
	void AddEffectBundleList(string filePath, EffectListType effectType) {
		string dataPath = Application.dataPath;
		dataPath = dataPath.Replace ("Assets", "AssetBundles/");
		dataPath = dataPath + ABPathHelper.platformFolder + "/";
		string path = dataPath + filePath;
		string ex = Path.GetExtension(path);
		if( !string.IsNullOrEmpty(ex) ) {
			path = path.Replace(ex, string.Empty);
		}
		path = path.Replace("\\","/");
		int index = path.LastIndexOf("resources");
		path = path.Substring(index, path.Length - index);
		mEffectFile.insertEffectFileName (effectType, path);
	}
	void SaveEffects() {
		string path = "Assets/Resources/GameConfig/ResEffectListConfig.xml";
		XMLHelper.SerializerObject (path, mEffectFile);
	}
	void UnLoadEffect() {
		if (mEffectFile != null) {
			mEffectFile.Clear ();
		}
		_instance = null;
	}
	#endregion

	#region GameData相关
	/// <summary>
	/// Loads tuning values; when this fails, each property below falls back to the same defaults
	/// that ComputeGameDataList writes.
	/// </summary>
	void LoadGameDataConfig() {
		mGameDataFile = (GameDataFile)XMLHelper.DeSerializerObjectFromAssert( strGameDataConfigName, typeof(GameDataFile), LoadDataType.AssetBundleType );
		if (mGameDataFile == null) {
			return;
		}
	}
	/// <summary>
	/// Read-only tuning values with hard-coded fallbacks, for example loadAnimInterval is 1.2 when
	/// no config is loaded.
	/// </summary>
	public float loadAnimInterval { get { return mGameDataFile == null ? 1.2f : mGameDataFile.fLoadAnimInterval; } }
	public float loadSoundInterval { get { return mGameDataFile == null ? 1.0f : mGameDataFile.fLoadSoundInterval; } }
	public float ballFollowUpTime { get { return mGameDataFile == null ? 0.8f : mGameDataFile.fBallFollowUpTime; } }
	public float ballFollowUpDis { get { return mGameDataFile == null ? 0.1f : mGameDataFile.fBallFollowUpDis; } }
	public float fpsAndroidMax { get { return mGameDataFile == null ? 60f : mGameDataFile.fpsAndroidMax; } }
	/// <summary>
	/// Writes the fallback values as the saved defaults, so an edited XML is the only way these
	/// values differ from the fallbacks.
	/// </summary>
	void ComputeGameDataList() {
		mGameDataFile = new GameDataFile ();
		mGameDataFile.fLoadAnimInterval = 1.2f;
		mGameDataFile.fLoadSoundInterval = 1.0f;
		mGameDataFile.fBallFollowUpDis = 0.1f;
		mGameDataFile.fBallFollowUpTime = 0.8f;
		mGameDataFile.fpsAndroidMax = 60;
		SaveDatas ();
	}
	void SaveDatas() {
		string path = "Assets/Resources/GameConfig/ResGameDataConfig.xml";
		XMLHelper.SerializerObject (path, mGameDataFile);
	}
	void UnLoadGameData() {
		if (mGameDataFile != null) {
			mGameDataFile.Clear ();
		}
		_instance = null;
	}
	#endregion

	/* 获得在Match场景中需要的其他需要加载的资源 */
	public void addMatchNeedOtherList(ref List<string> fullResList) {
		// Adds Match-only extras: a head icon for each character in the match, every repeat-skill
		// icon, and four fixed text background images. Nothing is de-duplicated, so two characters
		// sharing a head icon add the same path twice.
		TableMgrSys tableMgrSys = TableMgrSys.Instance;
		if (tableMgrSys == null) {
			return;
		}
		string path = string.Empty;
		List<int> strAvatarList = new List<int>();
		Dictionary<ulong, CharMatchData> charDictionary = CharMatchDatas.GetAllCharMatchDatas();
		foreach (CharMatchData charMatchData in charDictionary.Values) {
			path = "resources/icon/rolehead/";
			RoleBase roleBase = tableMgrSys.GetRoleBase((int)charMatchData.roleid);
			if (roleBase != null) {
				// Example: headIcon 1234 gives "resources/icon/rolehead/1234_2.unity3d".
				path += roleBase.headIcon.ToString();
				path += "_2.unity3d";
				fullResList.Add (path);
			}
		}
		List<RepeatSkillIcon> list = tableMgrSys.GetAllRecords<RepeatSkillIcon>((int)GCDataName.REPEATSKILLICON);
		foreach (RepeatSkillIcon rsi in list) {
			// Skill icon paths get no ".unity3d" suffix, unlike the head icon and background
			// paths; an iconID of 0 is skipped.
			path = "resources/icon/skill/";
			if (rsi.iconID != 0) {
				path += rsi.iconID;
				fullResList.Add (path);
			}
		}
		string[] bgList = new string[]{"match_text_bg_4.unity3d", "match_text_bg_5.unity3d", "match_text_bg_6.unity3d", "match_text_bg_7.unity3d"};
		for (int i = 0; i < bgList.Length; i++) {
			fullResList.Add ("resources/pic/" + bgList [i]);
		}
	}
	/// <summary>
	/// Fixed set of ten head icon bundles appended to Login lists.
	/// </summary>
	public void addHeadIconList(ref List<string> fullResList) {
		string[] clothesList = new string[]{"10109_3.unity3d", "10109_4.unity3d", "10110_3.unity3d", "10110_4.unity3d", "10111_3.unity3d", "10111_4.unity3d", 
			"20109_3.unity3d" , "20109_4.unity3d", "20111_3.unity3d", "20111_4.unity3d"};
		for (int i = 0; i < clothesList.Length; i++) {
			fullResList.Add ("resources/icon/rolehead/" + clothesList [i]);
		}
	}

	#region  sound相关
	/// <summary>
	/// Loads the sound config from its asset bundle; a failed load leaves mSoundFile null and
	/// getSoundBundleFiles returns null.
	/// </summary>
	void LoadSoundConfig() {
		mSoundFile = (SoundListFile)XMLHelper.DeSerializerObjectFromAssert( strSoundConfigName, typeof(SoundListFile), LoadDataType.AssetBundleType );
	}
	public List<string> getSoundBundleFiles(SoundListType type) {
		if (mSoundFile == null) {
			return null;
		}
		return mSoundFile.getSoundFiles (type);
	}
	/// <summary>
	/// Chooses Match voice files. Caster voice (CV) files are filtered by the player's voice mode,
	/// keeping only "/cv_a/" or "/cv_b/" paths; any other mode adds no CV file. Both lists must be
	/// non-null, so the sound config must be loaded.
	/// </summary>
	public void addMatchNeedSoundList(ref List<string> fullResList) {
		List<string> CVFileList = getSoundBundleFiles (SoundListType.Type_MatchCV);
		List<string> RVFileList = getSoundBundleFiles (SoundListType.Type_MatchRV);

		string path = string.Empty;
		// CV
		int voiceType = GameSysManager.getVoiceModeInt ();
		for (int i = 0; i < CVFileList.Count; i++) {
			path = CVFileList [i];
			if (voiceType == (int)ExportCfg.GameVoiceType.TYPE_A) {
				if (path.Contains ("/cv_a/")) {
					fullResList.Add (path);
				}
			} else if (voiceType == (int)ExportCfg.GameVoiceType.TYPE_B) {
				if (path.Contains ("/cv_b/")) {
					fullResList.Add (path);
				}
			}
		}
		// RV
		for (int i = 0; i < RVFileList.Count; i++) {
			path = RVFileList [i];
			Dictionary<ulong, CharMatchData> charDictionary = CharMatchDatas.GetAllCharMatchDatas();
			foreach (CharMatchData charMatchData in charDictionary.Values) {
				CharacterVoice cv = TableMgrSys.Instance.GetCharacterVoice ((int)charMatchData.roleid);
				if (cv == null || cv.Point == null) {
					continue;
				}
				string[] pointActionList = cv.GetPointSoundList ();
				for (int j = 0; j < pointActionList.Length; j++) {
					if (path.Contains (pointActionList [j])) {
						fullResList.Add (path);
					}
				}
				pointActionList = cv.GetGratitudeSoundList ();
				for (int j = 0; j < pointActionList.Length; j++) {
					if (path.Contains (pointActionList [j])) {
						fullResList.Add (path);
					}
				}
			}
		}
	}
	/// <summary>
	/// Rebuilds the sound config: UI, role-touch, match and guide types each get one bundle path,
	/// while the CV and RV types get every prefab found by scanning the source folders. The result
	/// is saved to ResSoundListConfig.xml.
	/// </summary>
	void ComputeSoundList() {
		mSoundFile = new SoundListFile();
		mSoundFile.mSounds.Add (new SoundListData (SoundListType.Type_UI));
		mSoundFile.mSounds.Add (new SoundListData (SoundListType.Type_UIRole));
		mSoundFile.mSounds.Add (new SoundListData (SoundListType.Type_Match));
		mSoundFile.mSounds.Add (new SoundListData (SoundListType.Type_MatchCV));
		mSoundFile.mSounds.Add (new SoundListData (SoundListType.Type_MatchRV));
		mSoundFile.mSounds.Add (new SoundListData (SoundListType.Type_Guide));
		AddSoundBundleList (ABPathHelper.ResourceUISound, SoundListType.Type_UI);
		AddSoundBundleList (ABPathHelper.ResourceRoleTouchSound, SoundListType.Type_UIRole);
		AddSoundBundleList (ABPathHelper.ResourceMatchSound, SoundListType.Type_Match);
		AddSoundBundleList (ABPathHelper.ResourceGuideSound, SoundListType.Type_Guide);
		AddSoundList (ABPathHelper.ResourceMatchCV, SoundListType.Type_MatchCV);
		AddSoundList (ABPathHelper.ResourceMatchRV, SoundListType.Type_MatchRV);
		SaveSounds ();
	}
	/// <summary>
	/// Recursive scan for .prefab files under Assets/filePath. Each path is normalized to
	/// "resources/..." without extension, so it must contain the lowercase "resources".
	/// </summary>
	void AddSoundList(string filePath, SoundListType soundType) {
		string dataPath = Application.dataPath;
		dataPath = dataPath + "/";
		if (!System.IO.Directory.Exists (dataPath + filePath)) {
			return;
		}
		string[] files = System.IO.Directory.GetFiles (dataPath + filePath, "*.prefab", System.IO.SearchOption.AllDirectories);
		foreach (var item in files) {
			//获取路径
			string path = item;
			string ex = Path.GetExtension (path);
			if (!string.IsNullOrEmpty (ex)) {
				path = path.Replace (ex, string.Empty);
			}
			path = path.Replace ("\\", "/");
			int index = path.LastIndexOf ("resources");
			path = path.Substring (index, path.Length - index);
			mSoundFile.insertSoundFileName (soundType, path);
		}
	}
	/// <summary>
	/// Like AddEffectBundleList: stores one normalized path built from the constant, with no scan
	/// and no existence check.
	/// </summary>
	void AddSoundBundleList(string filePath,SoundListType soundType) {
		string dataPath = Application.dataPath;
		dataPath = dataPath.Replace ("Assets", "AssetBundles/");
		dataPath = dataPath + ABPathHelper.platformFolder + "/";
		string path = dataPath + filePath;
		string ex = Path.GetExtension (path);
		if (!string.IsNullOrEmpty (ex)) {
			path = path.Replace (ex, string.Empty);
		}
		path = path.Replace ("\\", "/");
		int index = path.LastIndexOf ("resources");
		path = path.Substring (index, path.Length - index);
		mSoundFile.insertSoundFileName (soundType, path);
	}
	void SaveSounds() {
		string path = "Assets/Resources/GameConfig/ResSoundListConfig.xml";
		XMLHelper.SerializerObject (path, mSoundFile);
	}
	void UnLoadSound() {
		if (mSoundFile != null) {
			mSoundFile.Clear ();
		}
		_instance = null;
	}
	#endregion
}
