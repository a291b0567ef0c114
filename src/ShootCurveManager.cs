/*
 * Game system that loads shot curve data for sectors 0 to 30 from asset bundle XML on its first
 * enter and attaches each sector's sampling area. It then hands out one ShootSolution per sector.
 * RandShootSolution picks a solution by shot type and sector and chooses success and fail curve
 * indices. It then copies those curves' fly time, end position and end vector into the caller's
 * PathShootParam. SysFinalize clears the map and the load flag so a later enter reloads
 * everything.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System.Xml.Serialization;

/// <summary>
/// 投篮曲线管理器
/// </summary>
public class ShootCurveManager : CGameSystem
{
    /// <summary>
    /// Resolved from CGameRoot on first access and then cached.
    /// </summary>
    private static ShootCurveManager _instance;
    /// <summary>
    /// Guards the one-time load in SysEnterCo. UnLoad resets it.
    /// </summary>
    private bool _init;

    public static ShootCurveManager Instance
    {
        get
        {
            if (_instance == null)
                _instance = CGameRoot.GetGameSystem<ShootCurveManager>();
            return _instance;
        }
    }

    /// <summary>
    /// Keyed by sector 0–30. A sector whose file fails to deserialize gets no entry.
    /// </summary>
    private Dictionary<int,ShootSolution> mShootSolutionMap = new Dictionary<int,ShootSolution>();

    public ShootCurveManager(){
    }

    public override bool SysEnter(){
        return true;
    }
    public override IEnumerator SysEnterCo()
    {
        if(!_init){
            _init = true;

            // UnLoad leaves the map null, so it is rebuilt here before loading.
            if(mShootSolutionMap == null)
                mShootSolutionMap = new Dictionary<int,ShootSolution>();
            else
                mShootSolutionMap.Clear();

            LoadAll();
            // Must run after LoadAll, because it indexes map entries that LoadAll creates.
            LoadSection();
        }
        base.SysEnterCo();
        yield break;
    }

    public override void SysLeave(){
        base.SysLeave();
    }

    public override void SysFinalize(){
        UnLoad();
        base.SysFinalize();

    }

    /// <summary>
    /// 加载化所有投篮曲线(包括新手)
    /// </summary>
    public void LoadAll()
    {
        string path = string.Empty;
        ShootCurveSpace.ShootCurveFile shootCurveFile = null;

        // The loop bound is inclusive, giving 31 sectors numbered 0 to 30.
        for (int iSections = 0; iSections <= 30; iSections++)
        {
            path = ShootCurveSpace.ShootCurveUtil.GetShootResPath(iSections, ShootResType.Newbie, true);
            shootCurveFile = (ShootCurveSpace.ShootCurveFile)XMLHelper.DeSerializerObjectFromAssert(path, typeof(ShootCurveSpace.ShootCurveFile), LoadDataType.AssetBundleType);
            if (shootCurveFile != null)
            {
                // A file with empty success and fail lists only logs an error. It is still added
                // to the map.
                if (shootCurveFile.SuccessList.Count<=0&&shootCurveFile.FailList.Count<=0 )
                    Debug.LogError("shootCurve is null,index is "+iSections);
                // Dictionary.Add throws on a key already present, so LoadAll expects an empty map.
                mShootSolutionMap.Add(iSections, shootCurveFile.ParseToShootSolution());
            }
        }
    }

    /// <summary>
    /// 加载采样区域定义
    /// </summary>
    public void LoadSection()
    {
        ShootCurveSpace.ShootSection section = XMLHelper.DeSerializerObjectFromAssert(ShootCurveSpace.ShootCurveUtil.ShootSectionPath, typeof(ShootCurveSpace.ShootSection), LoadDataType.AssetBundleType) as ShootCurveSpace.ShootSection;
        if (section != null)
        {
            // The indexer throws KeyNotFoundException if an area exists for a sector whose curve
            // file did not load.
            for (int Sections = 0; Sections <= 30; Sections++)
            {
                ShootCurveSpace.AreaAttr area = section.GetSection(Sections);
                if (area != null)
                {
                    mShootSolutionMap[Sections].AddSelectorSection(area);
                }
            }
        }
        // Unloads the resource named ShootSet once both loads are done.
        ResourceManager.Instance.UnLoad("ShootSet", true);
    }

    public void UnLoad()
    {
        if (mShootSolutionMap != null)
        {
            // Nulls the map and resets _init so the next SysEnterCo reloads everything.
            mShootSolutionMap.Clear();
            mShootSolutionMap = null;
            _init = false;
        }
    }

    /// <summary>
    /// 获取投篮解决方案
    /// </summary>
    public ShootSolution GetSolution(int nId)
    {
        // Returns null outside 0 to 30. An in-range sector with no entry throws instead.
        if (nId >= 0 && nId <= 30)
            return mShootSolutionMap[nId];
        return null;
    }

    /// <summary>
    /// 使用ID来随机投篮方案的失败与失败曲线
    /// </summary>
    public void RandShootSolution(ref PathShootParam shootParam, int succ = -1, int fail = -1)
    {
        ShootSolution solution = null;
        switch (shootParam.mShootType)
        {
            case ShootTypeMode.Dunk:
                // Dunks always use sector 0, and the sector is written back to the parameter.
                solution = GetSolution(0);
                shootParam.iSector = 0;
                break;
            case ShootTypeMode.LayUp:
                {
                    if (shootParam.iSector > 5)
                    {
                        // Folds layup sectors above 5 into 1 to 5. For example, 7 becomes 7 % 5 =
                        // 2, then 3, and 10 becomes 0, then 1. Sector 5 and below are kept as they
                        // are.
                        shootParam.iSector = shootParam.iSector % 5;
                        shootParam.iSector++;
                    }
                    solution = GetSolution(shootParam.iSector);
                }
                break;
            case ShootTypeMode.Normal:
            default:
                solution = GetSolution(shootParam.iSector);
                break;
        }

        // Returns when the sector is out of range. Any sector rewrite above has already happened.
        if (solution == null)
            return;

        int iNewbieFriendly = NewBieFriendly.GetShootLineIndex();
        // Shot types not listed keep the succIndex and failIndex the caller passed in. The four
        // listed types all choose indices the same way.
        switch (shootParam.mShootType)
        {
            case ShootTypeMode.Dunk:                {
                // succ or fail at 0 or below means "choose". An explicit index 0 cannot be
                // requested because it also triggers a random pick. Random.Range with int
                // arguments excludes the maximum, giving 0 to Count − 1.
                shootParam.succIndex = (succ <= 0) ? UnityEngine.Random.Range(0, solution.succShootList.Count) : succ;
                shootParam.failIndex = (fail <= 0) ? solution.GetRandomCurveIndex(iNewbieFriendly) : fail;
                break;
            }
            case ShootTypeMode.LayUp:
                shootParam.succIndex = (succ <= 0) ? UnityEngine.Random.Range(0, solution.succShootList.Count) : succ;
                shootParam.failIndex = (fail <= 0) ? solution.GetRandomCurveIndex(iNewbieFriendly) : fail;
                break;
            case ShootTypeMode.Normal:
                shootParam.succIndex = (succ <= 0) ? UnityEngine.Random.Range(0, solution.succShootList.Count) : succ;
                shootParam.failIndex = (fail <= 0) ? solution.GetRandomCurveIndex(iNewbieFriendly) : fail;
                break;
            case ShootTypeMode.TipIn:
                shootParam.succIndex = (succ <= 0) ? UnityEngine.Random.Range(0, solution.succShootList.Count) : succ;
                shootParam.failIndex = (fail <= 0) ? solution.GetRandomCurveIndex(iNewbieFriendly) : fail;
                break;
        }

        // The chosen curves' endpoint data is copied so the caller does not need to hold the
        // solution.
        ShootData succData = solution.succShootList[shootParam.succIndex];
        shootParam.succFlyTime = succData.mFlyTime;
        shootParam.succEndPos = succData.mFinPos;
        shootParam.succEndVec = succData.mFinVec;

        ShootData failData = solution.failShootList[shootParam.failIndex];
        shootParam.failFlyTime = failData.mFlyTime;
        shootParam.failEndPos = failData.mFinPos;
        shootParam.failEndVec = failData.mFinVec;
    }

    /// <summary>
    /// 获取Fail球
    /// </summary>
    public static ShootData GetFailData_Normal(ShootSolution solution, int index)
    {
        // In newbie mode, the current newbie curve is converted and returned instead, and index is
        // ignored.
        if (ShootCurveSpace.ShootCurveNewbie.Instance.newbieActive)
        {
            CurveFormatData failcurvedata = ShootCurveSpace.ShootCurveNewbie.Instance.curCurveDataVec;
            return failcurvedata.ConvertToCurveData().ParseToShootData(true);
        }
        return solution.failShootList[index];
    }
}
