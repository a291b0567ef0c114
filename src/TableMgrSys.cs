/*
 * Loads the game's static data tables from Lua into typed C# lookups, and adds a few small helper
 * classes used elsewhere. The Lua bridge function returns each registered table as a pair of a row
 * count and a row table. RecordTable<T> builds a row object for each row and caches it by table
 * index in mTables. TableMgrSys then copies the rows into per-type dictionaries keyed by uint id,
 * which the Get* accessors read. The same loading pass also deserializes two bone-config XML
 * assets into dictionaries. The file also holds a development override for forced states and
 * skills, a set of Lua-visible static wrappers for voice recording, and a plain trail-point
 * record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Collections.Generic;
using SLua;

/// <summary>
/// Game system that owns every loaded table. LoadTableCoFromLocal must run before any Get* accessor
/// returns data; until then every dictionary is empty and every lookup returns null.
/// </summary>
public class TableMgrSys : CGameSystem
{
    /// <summary>
    /// These index constants are the keys of mRegTableInfo and mTables, and they select the switch
    /// case used to index each table's rows.
    /// </summary>
    public const int AvatarBaseIdx = 0;
    public const int SkillAniBaseIdx = 1;
    public const int ModelBaseIdx = 2;
    public const int RoleBaseIdx = 3;
    public const int NpcRoleIndex = 4;
    public const int CostumeIdx = 5;
    public const int MovieIdx = 6;
    public const int BgmIdx = 7;
    public const int LanguageIdx = 8;
    public const int CoachSkillTypeIdx = 9;
    public const int AndroidDestroyIdx = 10;
    public const int LoadingTipsIdx = 11;
    public const int ShowSkillIdx = 12; //Table_skill
    public const int RepeatSkillIcon = 13; //Table_SkillShow
    public const int MatchSoundIdx = 14; //Table_MatchSound
    public const int CurveDataIdx = 15;
    public const int CurveData1Idx = 16;
    public const int BasicRuleIdx = 17;
    public const int CharacterVoiceIdx = 18;
    public const int UpdatesNoticeIdx = 19;

    /// <summary>
    /// Cached singleton, filled on first access to Instance.
    /// </summary>
    static TableMgrSys _Instance = null;

    DynamicBoneConfig bone_config = null;
    /// <summary>
    /// Filled from the dynamic-bone XML asset. Each key comes from matching a config's Root bone
    /// name.
    /// </summary>
    public Dictionary<DynamicType, DynamicBoneXml> Dynamic_Bone_Config = new Dictionary<DynamicType, DynamicBoneXml>();
    SpecialBoneConfig special_config = null;
    /// <summary>
    /// Filled from the special-bone XML asset and keyed by model ID. One config can appear under
    /// several model IDs.
    /// </summary>
    public Dictionary<int, SpecialDynamicBoneXml> Special_Bone_Config = new Dictionary<int, SpecialDynamicBoneXml>();

    /// <summary>
    /// Each dictionary below maps a record id (uint) to its row. They are filled in
    /// LoadTableCoFromLocal and emptied in SysFinalize.
    /// </summary>
    private Dictionary<uint, AvatarBase> dicAvatarBase = new Dictionary<uint, AvatarBase>();
    private Dictionary<uint, SkillAnimationBase> dicSkillAnimationBase = new Dictionary<uint, SkillAnimationBase>();
    private Dictionary<uint, ModelBase> dicModelBase = new Dictionary<uint, ModelBase>();
    private Dictionary<uint, RoleBase> dicRoleBase = new Dictionary<uint, RoleBase>();
    private Dictionary<uint, NPCRoleBase> dicNpcRoleBase = new Dictionary<uint, NPCRoleBase>();
    private Dictionary<uint, Costume> dicCostumeBase = new Dictionary<uint, Costume>();
    private Dictionary<uint, MusicBase> dicMusicBase = new Dictionary<uint, MusicBase>();
    private Dictionary<uint, LanguageBase> dicLanguageBase = new Dictionary<uint, LanguageBase>();
    private Dictionary<uint, CoachSkillType> dicCoachSkillBase = new Dictionary<uint, CoachSkillType>();
    private Dictionary<uint, LoadingTipsType> dicLoadingTips = new Dictionary<uint, LoadingTipsType>();
    private Dictionary<uint, ShowSkillType> dicSkillShowBase = new Dictionary<uint, ShowSkillType>();
    private Dictionary<uint, RepeatSkillIcon> dicRepeatSkillBase = new Dictionary<uint, RepeatSkillIcon>();
    /// <summary>
    /// Keyed by AreaID rather than by a generic id.
    /// </summary>
    private Dictionary<uint, CurveDataBase> curves = new Dictionary<uint, CurveDataBase>();
    private Dictionary<uint, MatchSound> dicMatchSound = new Dictionary<uint, MatchSound>();
    private Dictionary<uint, CharacterVoice> dicCharacterVoice = new Dictionary<uint, CharacterVoice>();
    private Dictionary<uint, CurveDataBase1> curves1 = new Dictionary<uint, CurveDataBase1>();
    /// <summary>
    /// Filled from the Table_BasicRule rows and keyed by newbieId.
    /// </summary>
    private Dictionary<uint, NewbieBase> newbieConfig = new Dictionary<uint, NewbieBase>();
    private Dictionary<uint, UpdatesNotice> dicUpdatesNotice = new Dictionary<uint, UpdatesNotice>();

    /// <summary>
    /// Cache of loaded RecordTable&lt;T&gt; objects keyed by boxed table index. Because it is
    /// non-generic, each read casts back with "as RecordTable&lt;T&gt;", so asking for the wrong T
    /// returns null.
    /// </summary>
    Hashtable mTables = new Hashtable();

    /// <summary>
    /// Registration entry holding the Lua-side table name passed to the bridge function.
    /// </summary>
    public class CRecordInfo
    {
        public string mName = string.Empty;

        public CRecordInfo() { }
        public CRecordInfo(string name)
        {
            mName = name;
        }
    }

    /// <summary>
    /// Registry of tables that get loaded. Only indices present here are fetched by
    /// LoadTableCoFromLocal, and both LoadTable overloads throw for any index that is missing here.
    /// </summary>
    public static readonly Dictionary<int, CRecordInfo> mRegTableInfo = new Dictionary<int, CRecordInfo>()
                             {
                                 {AvatarBaseIdx, new CRecordInfo("Table_Avatar")},
                                 {SkillAniBaseIdx, new CRecordInfo("Table_SkillAnimation")},
                                 {ModelBaseIdx, new CRecordInfo("Table_Model")},
                                 {RoleBaseIdx, new CRecordInfo("Table_Role")},
								 {NpcRoleIndex, new CRecordInfo("Table_NPCRole")},
                                 {CostumeIdx, new CRecordInfo("Table_Costume")},
								 {MovieIdx,new CRecordInfo("Table_Movie")},
                                 {BgmIdx,new CRecordInfo("Table_BGMlist")},
                                 {LanguageIdx,new CRecordInfo("Table_Language")},
                                 {CoachSkillTypeIdx,new CRecordInfo("Table_CoachSkillType")},
                                 {AndroidDestroyIdx,new CRecordInfo("Table_AndroidDestroy")},
                                 {LoadingTipsIdx,new CRecordInfo("Table_LoadingTips")},
                                 {ShowSkillIdx,new CRecordInfo("Table_skill") },
                                 {RepeatSkillIcon,new CRecordInfo("Table_SkillShow") },
                                 {MatchSoundIdx,new CRecordInfo("Table_MatchSound") },
                                 {CharacterVoiceIdx,new CRecordInfo("Table_CharacterVoice") },
                                 {BasicRuleIdx,new CRecordInfo("Table_BasicRule") },
                                 {UpdatesNoticeIdx,new CRecordInfo("Table_UpdatesNotice") },
                             };

    SLua.LuaFunction _callFuncGetTable = null;
    /// <summary>
    /// Lazily fetches the Lua bridge function. The result is cached only when it is non-null, so a
    /// failed lookup is retried on the next access.
    /// </summary>
    SLua.LuaFunction callFuncGetTable
    {
        get
        {
            if (_callFuncGetTable == null)
            {
                _callFuncGetTable = SingletonO<MyLuaSrv>.Instance.GetFunction("BridgingClass.GetLuaTable");
            }

            return _callFuncGetTable;
        }
    }

    /// <summary>
    /// Set to true inside the loading loop once a table has passed the null and zero-length checks.
    /// </summary>
    public bool haveLoadFinish = false;

    /// <summary>
    /// Resolves the system from CGameRoot on first use. A null result is not cached, so the lookup
    /// repeats until the system exists.
    /// </summary>
    public static TableMgrSys Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = CGameRoot.GetGameSystem<TableMgrSys>();
            }
            return _Instance;
        }


    }
    public override bool SysEnter()
    {
        return true;
    }

    /// <summary>
    /// Releases the table cache and empties every lookup dictionary before calling base
    /// finalization. mTables is left null afterwards.
    /// </summary>
    public override void SysFinalize()
    {
        if (mTables != null)
        {
            mTables.Clear();
            mTables = null;
        }

        dicAvatarBase.Clear();
        dicSkillAnimationBase.Clear();
        dicModelBase.Clear();
        dicRoleBase.Clear();
        dicNpcRoleBase.Clear();
        dicCostumeBase.Clear();

        dicMusicBase.Clear();
        dicLanguageBase.Clear();
        dicCoachSkillBase.Clear();
        dicLoadingTips.Clear();
        dicSkillShowBase.Clear();

        dicRepeatSkillBase.Clear();
        curves.Clear();
        dicMatchSound.Clear();
        dicCharacterVoice.Clear();
        curves1.Clear();

        newbieConfig.Clear();
        dicUpdatesNotice.Clear();

        base.SysFinalize();
    }


    /// <summary>
    /// Fetches each registered table through Lua, turns it into a RecordTable, and indexes its rows
    /// by id in the matching dictionary. After that it loads the two bone XML configs.
    /// Dictionary.Add throws on a duplicate key, so two rows with the same id in one table stop the
    /// load with an exception.
    /// </summary>
    public void LoadTableCoFromLocal()
    {
        Debug.Log("---LoadTableCoFromLocal---");
        // Empties the RecordTable cache so LoadTable builds fresh tables instead of returning ones
        // cached by an earlier call.
        ClearTables();
        // Without the bridge function nothing can be read. Returning here also skips the bone XML
        // loading below.
        if (callFuncGetTable == null)
        {
            return;
        }
        foreach (var item in mRegTableInfo)
        {
            // The bridge returns a wrapper table with a 1-based layout: element 1 is the row count
            // and element 2 is the rows table.
            LuaTable wrap =
                callFuncGetTable.call(item.Value.mName) as LuaTable;
            object totalLen = wrap[1];
            LuaTable data = wrap[2] as LuaTable;

            // Tables with no data or no count are skipped silently, and their dictionaries stay
            // empty.
            if (data == null || totalLen == null)
                continue;

            // The count arrives as a boxed Lua number, so Convert handles the numeric type. For
            // example, 3 makes RecordTable.Load read rows 1 to 3.
            int length = System.Convert.ToInt32(totalLen);
            if (length == 0)
                continue;
            switch (item.Key)
            {
                case BasicRuleIdx:
                    // LoadTable caches the RecordTable in mTables. The loop below only copies its
                    // rows into the typed dictionary. Null rows (out-of-range indices) are
                    // skipped.
                    RecordTable<NewbieBase> _newbieBase = this.LoadTable<NewbieBase>((int)item.Key, length, data);
                    for (int i = 0; i < _newbieBase.Count; i++)
                    {
                        NewbieBase obj = _newbieBase.GetRecord(i);
                        if (obj != null)
                        {
                            newbieConfig.Add(obj.newbieId, obj);
                        }
                    }
                    break;
                case CurveDataIdx:
                    RecordTable<CurveDataBase> cd = this.LoadTable<CurveDataBase>((int)item.Key, length, data);
                    for (int i = 0; i < cd.Count; i++)
                    {
                        CurveDataBase obj = cd.GetRecord(i);
                        if (obj != null)
                        {
                            curves.Add(obj.AreaID, obj);
                        }
                    }
                    break;
                case CurveData1Idx:
                    RecordTable<CurveDataBase1> cd1 = this.LoadTable<CurveDataBase1>((int)item.Key, length, data);
                    for (int i = 0; i < cd1.Count; i++)
                    {
                        CurveDataBase1 obj = cd1.GetRecord(i);
                        if (obj != null)
                        {
                            curves1.Add(obj.curveid, obj);
                        }
                    }
                    break;
                case AvatarBaseIdx:
                    RecordTable<AvatarBase> ab = this.LoadTable<AvatarBase>((int)item.Key, length, data);

                    for (int i = 0; i < ab.Count; i++)
                    {

                        AvatarBase avatarBase = ab.GetRecord(i);
                        if (avatarBase != null)
                        {
                            // dwID is cast to uint to match the dictionary key type. The loops for
                            // other tables pass their id fields directly.
                            dicAvatarBase.Add((uint)avatarBase.dwID, avatarBase);
                        }
                    }
                    break;
                case SkillAniBaseIdx:
                    RecordTable<SkillAnimationBase> sab = this.LoadTable<SkillAnimationBase>((int)item.Key, length, data);
                    for (int i = 0; i < sab.Count; i++)
                    {
                        SkillAnimationBase obj = sab.GetRecord(i);
                        if (obj != null)
                        {
                            dicSkillAnimationBase.Add(obj.skillID, obj);
                        }
                    }
                    break;
                case ModelBaseIdx:
                    RecordTable<ModelBase> mb = this.LoadTable<ModelBase>((int)item.Key, length, data);

                    for (int i = 0; i < mb.Count; i++)
                    {
                        ModelBase obj = mb.GetRecord(i);
                        if (obj != null)
                        {
                            dicModelBase.Add(obj.modelID, obj);
                        }
                    }

                    break;
                case RoleBaseIdx:

                    RecordTable<RoleBase> rb = this.LoadTable<RoleBase>((int)item.Key, length, data);

                    for (int i = 0; i < rb.Count; i++)
                    {
                        RoleBase obj = rb.GetRecord(i);
                        if (obj != null)
                        {
                            dicRoleBase.Add(obj.roleID, obj);
                        }
                    }
                    break;
                case NpcRoleIndex:

                    RecordTable<NPCRoleBase> npcrb = this.LoadTable<NPCRoleBase>((int)item.Key, length, data);
                    for (int i = 0; i < npcrb.Count; i++)
                    {
                        NPCRoleBase obj = npcrb.GetRecord(i);
                        if (obj != null)
                        {
                            dicNpcRoleBase.Add(obj.roleID, obj);
                        }
                    }
                    break;
                case CostumeIdx:

                    RecordTable<Costume> ct = this.LoadTable<Costume>((int)item.Key, length, data);
                    for (int i = 0; i < ct.Count; i++)
                    {
                        Costume obj = ct.GetRecord(i);
                        if (obj != null)
                        {
                            dicCostumeBase.Add(obj.id, obj);
                        }
                    }

                    break;
                case MovieIdx:

                    // Movie rows are cached in mTables but not indexed into a dictionary. They are
                    // reachable only through GetAllRecords with MovieIdx.
                    RecordTable<Movie> Movie = this.LoadTable<Movie>((int)item.Key, length, data);

                    break;
                case BgmIdx:
                    RecordTable<MusicBase> muB = this.LoadTable<MusicBase>((int)item.Key, length, data);

                    for (int i = 0; i < muB.Count; i++)
                    {
                        MusicBase obj = muB.GetRecord(i);
                        if (obj != null)
                        {
                            dicMusicBase.Add(obj.id, obj);
                        }
                    }

                    break;
                case LanguageIdx:
                    RecordTable<LanguageBase> lb = this.LoadTable<LanguageBase>((int)item.Key, length, data);

                    for (int i = 0; i < lb.Count; i++)
                    {
                        LanguageBase obj = lb.GetRecord(i);
                        if (obj != null)
                        {
                            dicLanguageBase.Add(obj.id, obj);
                        }
                    }
                    break;
                case CoachSkillTypeIdx:
                    RecordTable<CoachSkillType> cst = this.LoadTable<CoachSkillType>((int)item.Key, length, data);

                    for (int i = 0; i < cst.Count; i++)
                    {
                        CoachSkillType obj = cst.GetRecord(i);
                        if (obj != null)
                        {
                            dicCoachSkillBase.Add(obj.id, obj);
                        }
                    }
                    break;
                case AndroidDestroyIdx:
                    // Like Movie, these rows are only cached in mTables and have no dedicated
                    // accessor.
                    RecordTable<AndroidDestroyType> atype = this.LoadTable<AndroidDestroyType>((int)item.Key, length, data);
                    break;
                case LoadingTipsIdx:
                    RecordTable<LoadingTipsType> ltt = this.LoadTable<LoadingTipsType>((int)item.Key, length, data);

                    for (int i = 0; i < ltt.Count; i++)
                    {
                        LoadingTipsType obj = ltt.GetRecord(i);
                        if (obj != null)
                        {
                            dicLoadingTips.Add(obj.id, obj);
                        }
                    }
                    break;
                case ShowSkillIdx:
                    RecordTable<ShowSkillType> cs = this.LoadTable<ShowSkillType>((int)item.Key, length, data);

                    for (int i = 0; i < cs.Count; i++)
                    {
                        ShowSkillType obj = cs.GetRecord(i);
                        if (obj != null)
                        {
                            dicSkillShowBase.Add(obj.id, obj);
                        }
                    }
                    break;
                case RepeatSkillIcon:
                    RecordTable<RepeatSkillIcon> ss = this.LoadTable<RepeatSkillIcon>((int)item.Key, length, data);

                    for (int i = 0; i < ss.Count; i++)
                    {
                        RepeatSkillIcon obj = ss.GetRecord(i);
                        if (obj != null)
                        {
                            // Keyed by iconID, so GetRepeatSkillIcon looks rows up by icon id.
                            dicRepeatSkillBase.Add((uint)obj.iconID, obj);
                        }
                    }
                    break;
                case MatchSoundIdx:
                    RecordTable<MatchSound> ms = this.LoadTable<MatchSound>((int)item.Key, length, data);

                    for (int i = 0; i < ms.Count; i++)
                    {
                        MatchSound obj = ms.GetRecord(i);
                        if (obj != null)
                        {
                            dicMatchSound.Add(obj.id, obj);
                        }
                    }
                    break;

                case CharacterVoiceIdx:
                    RecordTable<CharacterVoice> cv = this.LoadTable<CharacterVoice>((int)item.Key, length, data);
                    for (int i = 0; i < cv.Count; i++)
                    {
                        CharacterVoice obj = cv.GetRecord(i);
                        if (obj != null)
                        {
                            dicCharacterVoice.Add(obj.id, obj);
                        }
                    }

                    break;

                case UpdatesNoticeIdx:
                    RecordTable<UpdatesNotice> un = this.LoadTable<UpdatesNotice>((int)item.Key, length, data);
                    for (int i = 0; i < un.Count; i++)
                    {
                        UpdatesNotice obj = un.GetRecord(i);
                        if (obj != null)
                        {
                            dicUpdatesNotice.Add(obj.id, obj);
                        }
                    }
                    break;
            }
            // Releases the Lua rows reference once its contents have been copied into C# objects.
            data.Dispose();
            data = null;

            haveLoadFinish = true;
        }
        // Cleared first so that repeated loads do not hit duplicate-key exceptions from Add.
        Dynamic_Bone_Config.Clear();
        string fn = "GameConfig/DynamicBoneXml";
             // The asset is read through the asset-bundle path and cast to DynamicBoneConfig.
             bone_config = (DynamicBoneConfig)XMLHelper.DeSerializerObjectFromAssert(fn, typeof(DynamicBoneConfig), LoadDataType.AssetBundleType);
        // Each config is matched by exact Root bone name to one DynamicType. Configs with other
        // roots are ignored. A second config with the same root throws in Add.
        for (int i = 0; i < bone_config.Configs.Count; i++)
        {
            if (bone_config.Configs[i].Root.Equals("Bone_hair"))
            {
                Dynamic_Bone_Config.Add(DynamicType.DynamicHair, bone_config.Configs[i]);
            }
            if (bone_config.Configs[i].Root.Equals("Bip001 L Boob"))
            {
                Dynamic_Bone_Config.Add(DynamicType.DynamicLBoob, bone_config.Configs[i]);
            }
            if (bone_config.Configs[i].Root.Equals("Bip001 R Boob"))
            {
                Dynamic_Bone_Config.Add(DynamicType.DynamicRBoob, bone_config.Configs[i]);
            }
            if (bone_config.Configs[i].Root.Equals("Bip001 Pelvis"))
            {
                Dynamic_Bone_Config.Add(DynamicType.DynamicSkirt, bone_config.Configs[i]);
            }
        }

        // Cleared for the same reason as Dynamic_Bone_Config.
        Special_Bone_Config.Clear();
        string fn1 = "GameConfig/SpecialBoneXml";
       
            special_config = (SpecialBoneConfig)XMLHelper.DeSerializerObjectFromAssert(fn1, typeof(SpecialBoneConfig), LoadDataType.AssetBundleType);
        for (int i = 0; i < special_config.Configs.Count; i++)
        {
            // Registers the config once for each model ID it lists. A model ID listed by two
            // configs throws in Add.
            for (int j = 0; j < special_config.Configs[i].ModelID.Count; j++)
            {
                Special_Bone_Config.Add(special_config.Configs[i].ModelID[j], special_config.Configs[i]);
            }

        }
    }


    void ClearTables()
    {
        mTables.Clear();
    }

    /// <summary>
    /// Cache-only lookup. It returns the already loaded table or null and never loads anything. It
    /// still throws for an index that is not registered.
    /// </summary>
    RecordTable<T> LoadTable<T>(int tableIdx) where T : table_csharp_interface, new()
    {
        if (!mRegTableInfo.ContainsKey(tableIdx))
        {
            throw new System.Exception("No reg this table : " + tableIdx);
        }

        if (mTables.Contains(tableIdx))
        {
            return mTables[tableIdx] as RecordTable<T>;
        }

        return null;
    }
    /// <summary>
    /// Loads a table at most once per index. If the index is already cached, the new data is
    /// ignored and the cached table is returned.
    /// </summary>
    RecordTable<T> LoadTable<T>(int tableIdx, int length, LuaTable data) where T : table_csharp_interface, new()
    {
        if (data == null)
            return null;
        if (!mRegTableInfo.ContainsKey(tableIdx))
        {
            throw new System.Exception("No reg this table : " + tableIdx);
        }
        if (!mTables.Contains(tableIdx))
        {
            RecordTable<T> rTable = new RecordTable<T>();
            // The table is cached only when Load reports success. RecordTable.Load as written
            // returns true, so every table built here is cached.
            if (rTable.Load(length, data))
            {
                mTables.Add(tableIdx, rTable);
            }
        }

        // Read back from the cache so the newly loaded path and the already cached path return the
        // same way.
        if (mTables.Contains(tableIdx))
        {
            return mTables[tableIdx] as RecordTable<T>;
        }

        return null;
    }
    /// <summary>
    /// Finds one row by id through the cached RecordTable's id map. It returns default(T) when the
    /// table was never loaded.
    /// </summary>
    T GetRecord<T>(int tableIdx, uint id) where T : table_csharp_interface, new()
    {
        RecordTable<T> rTable = LoadTable<T>(tableIdx);
        if (rTable == null)
        {
            return default(T);
        }
        return rTable.FindRecord(id);
    }

    /// <summary>
    /// Returns the RecordTable's own list object, so changes made by the caller affect the cached
    /// table. It returns null when the table is not loaded.
    /// </summary>
    public List<T> GetAllRecords<T>(int tableIdx) where T : table_csharp_interface, new()
    {
        RecordTable<T> rTable = LoadTable<T>(tableIdx);
        if (rTable == null)
            return null;
        return rTable.mItemList;
    }

    /// <summary>
    /// Like the other Get* accessors, casts the int id to uint before looking it up. A negative id
    /// wraps to a large uint and normally finds nothing, so the result is null.
    /// </summary>
    public RepeatSkillIcon GetRepeatSkillIcon(int id)
    {
        if (dicRepeatSkillBase == null || !dicRepeatSkillBase.ContainsKey((uint)id))
        {

            return null;
        }

        return dicRepeatSkillBase[(uint)id];
    }

    /// <summary>
    /// Looks up shooting curve data by area ID and returns null when the area has no entry.
    /// </summary>
    public CurveDataBase GetShootCurveSpeed(uint areaID)
    {
        if (curves == null || !curves.ContainsKey(areaID))
        {
            return null;
        }

        return curves[areaID];
    }

    /// <summary>
    /// Returns the live dictionary, not a copy. It is empty until LoadTableCoFromLocal has loaded
    /// curve data.
    /// </summary>
    public Dictionary<uint, CurveDataBase1> GetCurveData()
    {
        if (curves1 == null)
        {
            return null;
        }
        return curves1;
    }

    public ShowSkillType GetShowSkillType(int id)
    {
        if (dicSkillShowBase == null || !dicSkillShowBase.ContainsKey((uint)id))
        {
            return null;
        }
        return dicSkillShowBase[(uint)id];
    }

    public LoadingTipsType GetLoadingTipsType(int id)
    {
        if (dicLoadingTips == null || !dicLoadingTips.ContainsKey((uint)id))
        {
            return null;
        }
        return dicLoadingTips[(uint)id];
    }

    public CoachSkillType GetCoachSkillType(int id)
    {
        if (dicCoachSkillBase == null || !dicCoachSkillBase.ContainsKey((uint)id))
        {
            return null;
        }
        return dicCoachSkillBase[(uint)id];
    }

    public LanguageBase GetLanguageBase(int id)
    {
        if (dicLanguageBase == null || !dicLanguageBase.ContainsKey((uint)id))
        {
            return null;
        }
        return dicLanguageBase[(uint)id];
    }

    public MusicBase GetMusicBase(int id)
    {
        if (dicMusicBase == null || !dicMusicBase.ContainsKey((uint)id))
        {
            return null;
        }

        return dicMusicBase[(uint)id];
    }

    public Costume GetCostume(int id)
    {
        if (dicCostumeBase == null || !dicCostumeBase.ContainsKey((uint)id))
        {
            return null;
        }
        return dicCostumeBase[(uint)id];
    }
    public NPCRoleBase GetNPCRoleBase(int id)
    {
        if (dicNpcRoleBase == null || !dicNpcRoleBase.ContainsKey((uint)id))
        {
            return null;
        }
        return dicNpcRoleBase[(uint)id];
    }

    public RoleBase GetRoleBase(int id)
    {
        if (dicRoleBase == null || !dicRoleBase.ContainsKey((uint)id))
        {
            return null;
        }
        return dicRoleBase[(uint)id];
    }

    public ModelBase GetModelBase(int id)
    {
        if (dicModelBase == null || !dicModelBase.ContainsKey((uint)id))
        {
            return null;
        }

        return dicModelBase[(uint)id];
    }

    public AvatarBase GetAvatarBase(int id)
    {
        if (dicAvatarBase == null || !dicAvatarBase.ContainsKey((uint)id))
        {
            return null;
        }

        return dicAvatarBase[(uint)id];
    }

    public SkillAnimationBase GetSkillAnimationBase(int id)
    {
        if (dicSkillAnimationBase == null || !dicSkillAnimationBase.ContainsKey((uint)id))
        {
            return null;
        }
        return dicSkillAnimationBase[(uint)id];
    }

    public MatchSound GetMatchSound(int id)
    {
        if (dicMatchSound == null || !dicMatchSound.ContainsKey((uint)id))
        {
            return null;
        }
        return dicMatchSound[(uint)id];
    }

    /// <summary>
    /// Takes a uint id directly, unlike most other accessors, and returns null on a miss.
    /// </summary>
    public NewbieBase GetNewbieConfig(uint id)
    {
        if (newbieConfig != null)
        {
            NewbieBase cvBase;
            if (newbieConfig.TryGetValue(id, out cvBase))
            {
                return cvBase;
            }
            else
            {
                return null;
            }
        }
        else
        {
            return null;
        }
    }
    #region CharacterVoice

    public CharacterVoice GetCharacterVoice(int id)
    {
        if (dicCharacterVoice == null || !dicCharacterVoice.ContainsKey((uint)id))
        {
            return null;
        }
        return dicCharacterVoice[(uint)id];
    }

    #endregion

    #region UpdatesNotice

    public UpdatesNotice GetUpdatesNotice(int id)
    {
        if (dicUpdatesNotice == null || !dicUpdatesNotice.ContainsKey((uint)id))
        {
            return null;
        }
        return dicUpdatesNotice[(uint)id];
    }

    #endregion
}

/// <summary>
/// Holds one table's rows both in load order (mItemList) and by id (mItemMap).
/// </summary>
public class RecordTable<T> where T : table_csharp_interface, new()
{
    /// <summary>
    /// id to row map. When ids repeat, only the first row with that id is stored.
    /// </summary>
    Hashtable mItemMap = new Hashtable();
    /// <summary>
    /// Every loaded row in order, including rows whose id repeats an earlier one.
    /// </summary>
    public List<T> mItemList = new List<T>();

    public RecordTable()
    {

    }

    /// <summary>
    /// After this call both collections are null, and any later Load, Count or lookup on this
    /// instance throws.
    /// </summary>
    public void UnLoad()
    {
        if (mItemMap != null)
        {
            mItemMap.Clear();
            mItemMap = null;
        }
        if (mItemList != null)
        {
            mItemList.Clear();
            mItemList = null;
        }
    }
    /// <summary>
    /// Reads Lua rows 1 through length, because Lua arrays start at 1. For example, length 2 reads
    /// tables[1] and tables[2].
    /// </summary>
    public bool Load(int length, LuaTable tables)
    {

        for (int i = 1; i <= length; i++)
        {
            T obj = new T();
            LuaTable data = tables[i] as LuaTable;
            // Entries that are not tables are skipped, so Count can be smaller than length.
            if (data == null)
                continue;
            // Each row type fills itself from its Lua table and returns its id, which becomes the
            // map key.
            System.UInt32 id = obj.Load(data);

            // Keeps the first row for a repeated id in the map. The list below still receives
            // every row.
            if (!mItemMap.ContainsKey(id))
            {
                mItemMap.Add(id, obj);
            }
            mItemList.Add(obj);
            data.Dispose();
            data = null;
        }

        return true;
    }
    public int Count
    {
        get
        {
            return mItemList.Count;
        }

    }
    /// <summary>
    /// Positional access into load order. An out-of-range index returns default(T), which is null
    /// for reference row types.
    /// </summary>
    public T GetRecord(int idx)
    {
        if (idx < mItemList.Count && idx >= 0)
        {
            return mItemList[idx];
        }

        return default(T);
    }
    /// <summary>
    /// Casts the int id to uint, so a negative id wraps around and normally misses.
    /// </summary>
    public T FindRecord(int id)
    {
        return FindRecord((uint)id);
    }
    public T FindRecord(System.UInt32 id)
    {
        if (mItemMap.ContainsKey(id))
        {
            return (T)mItemMap[id];
        }
        return default(T);
    }
}
/// <summary>
/// Holds development override values for forcing a character state and skill. Other code reads them
/// while testActive is set.
/// </summary>
public class TempDevelopmentSys : CGameSystem
{
    public Cmd.CHARACTER_STATE testState;

    public TestSkillType testSkillType;
    public Cmd.CharSkillTypeEnum testSkill;
    public uint testSkillNum;
    public bool testActive;

    static TempDevelopmentSys _Instance = null;

    public ushort ShootCurveMask = 0;
    public int ShootDataIndex;

    public static TempDevelopmentSys Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = CGameRoot.GetGameSystem<TempDevelopmentSys>();
            }
            return _Instance;
        }
    }

    /// <summary>
    /// Turns the override on and records an enum-based skill choice. testSkillNum is left
    /// unchanged.
    /// </summary>
    public void SetForceStateSkill(Cmd.CHARACTER_STATE eState, Cmd.CharSkillTypeEnum eSkill)
    {
        testActive = true;
        testState = eState;
        testSkillType = TestSkillType.Type_Enum;
        testSkill = eSkill;
        return;
    }

    /// <summary>
    /// Only turns the flag off. The stored state and skill values stay as they were for the next
    /// activation.
    /// </summary>
    public void ResetStateSkill()
    {
        testActive = false;
        return;
    }
}

/// <summary>
/// SLua attribute that exposes these static methods to Lua scripts. Each method looks up the
/// recording game system on every call.
/// </summary>
[CustomLuaClass]
public class YunvaManager
{
    /// <summary>
    /// Returns 0 when the system is not present. Otherwise it returns the value from the system's
    /// BeginRecord.
    /// </summary>
    public static long BeginRecord()
    {
        YunvaSys sys = CGameRoot.GetGameSystem<YunvaSys>();
        if (sys != null)
        {
            return sys.BeginRecord();
        }

        return 0;
    }
    /// <summary>
    /// Overload that passes type, channel and character id through to the system.
    /// </summary>
    public static long BeginRecord(uint type, uint channel, ulong charid)
    {
        YunvaSys sys = CGameRoot.GetGameSystem<YunvaSys>();
        if (sys != null)
        {
            return sys.BeginRecord(type, channel, charid);
        }

        return 0;
    }

    /// <summary>
    /// Does nothing when the system is absent, like the other void wrappers below.
    /// </summary>
    public static void EndRecord()
    {
        YunvaSys sys = CGameRoot.GetGameSystem<YunvaSys>();
        if (sys != null)
        {
            sys.EndRecord();
        }
    }
    public static void PlayRecord(long fileKey)
    {
        YunvaSys sys = CGameRoot.GetGameSystem<YunvaSys>();
        if (sys != null)
        {
            sys.PlayRecord(fileKey);
        }
    }

    public static void StopPlayRecord()
    {
        YunvaSys sys = CGameRoot.GetGameSystem<YunvaSys>();
        if (sys != null)
        {
            sys.StopPlayRecord();
        }
    }
    /// <summary>
    /// Returns 0 when the system is absent. Otherwise it returns the system's result for the given
    /// path.
    /// </summary>
    public static long DownLoadRecord(string downLoadRecordPath)
    {
        YunvaSys sys = CGameRoot.GetGameSystem<YunvaSys>();
        if (sys != null)
        {
            return sys.DownLoadRecord(downLoadRecordPath);
        }
        return 0;
    }

    public static void SpeechToWord(long fileKey)
    {
        YunvaSys sys = CGameRoot.GetGameSystem<YunvaSys>();
        if (sys != null)
        {
            sys.SpeechToWord(fileKey);
        }
    }
}


/// <summary>
/// One sample point of a trail: a position, an up direction and a time.
/// </summary>
class TronTrailSection
{
    public Vector3 point;
    /// <summary>
    /// Neither constructor sets upDir, so it stays at Vector3's default (0,0,0) until it is
    /// assigned.
    /// </summary>
    public Vector3 upDir;
    public float time;

    public TronTrailSection()
    { }

    /// <summary>
    /// Records a point and its time. upDir keeps its default.
    /// </summary>
    public TronTrailSection(Vector3 p, float t)
    {
        point = p;
        time = t;
    }
}
