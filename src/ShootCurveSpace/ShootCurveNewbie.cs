/*
 * Loads newbie shooting curves and lets them be edited per area. On entry it reads newbie curve
 * files for areas 0 through 30 into newbieShootFile, and each update follows the local character's
 * sector to select that area's curve list. Public fields such as newbieActive, curShootCurveIndex
 * and saveCurCurve are polled in SysUpdate. Toggling newbieActive or changing sector reselects
 * from the start of the list, changing the index clones that curve into curCurveData and its
 * vector form curCurveDataVec, and setting saveCurCurve writes the edited curve back to the list
 * and out to the area's file. The private helpers merge test and full curve files with a section
 * table, or rewrite the final velocity of stored curves.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ShootCurveSpace
{
    public class ShootCurveNewbie : CGameSystem
    {
        #region Fields
        private static ShootCurveNewbie _instance;
        /// <summary>
        /// Loops use &lt;= this value, so areas 0 through 30 are read, 31 in all.
        /// </summary>
        private const int ShootFileNumber = 30;
        private Character me;

        public bool newbieActive;
        public int curSelector;
        public int curShootCurveIndex;
        public bool saveCurCurve;
        public int curSelectorMaxCurveNum;

        private ShootSection AllSection;

        private Dictionary<uint, CurveDataBase1> TempData;

        [HideInInspector]
        public CurveData curCurveData;
        public CurveDataVec curCurveDataVec;
        [HideInInspector]
        public Dictionary<int, ShootCurveFile> newbieShootFile = new Dictionary<int, ShootCurveFile>();
        private Dictionary<int, ShootCurveFile> AllCurve = new Dictionary<int, ShootCurveFile>();
        private int preSelector;
        private int preindex;
        private bool preActive;

        [HideInInspector]
        public static ShootCurveNewbie Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = CGameRoot.GetGameSystem<ShootCurveNewbie>();
                }
                return _instance;
            }
        }

        #endregion

        #region init and uninit
        public override bool SysEnter()
        {
            me = SingletonO<CharManager>.Instance.GetMyCharacter();
            // Rebuilt here because SysLeave sets it to null.
            if (newbieShootFile == null) newbieShootFile = new Dictionary<int, ShootCurveFile>();
            preActive = newbieActive = false;
            LoadAllNewbieCurve();
            InitParam();
            return base.SysEnter();
        }
        public override void SysLeave()
        {
            _instance = null;
            if (newbieShootFile != null)
            {
                newbieShootFile.Clear();
                newbieShootFile = null;
            }
            if (me != null)
                me = null;
            base.SysLeave();
        }
        #endregion
        private void LoadAllNewbieCurve()
        {
            string path;
            ShootCurveFile newbieFile = null;
            // An index whose file deserializes to null is left out, so keys may have gaps.
            for (int index = 0; index <= ShootFileNumber; index++)
            {
                path = ShootCurveUtil.GetShootResPath(index, ShootResType.Newbie, true);
                newbieFile = XMLHelper.DeSerializerObjectFromAssert(path, typeof(ShootCurveFile), LoadDataType.ResourcesType) as ShootCurveFile;
                if (newbieFile != null)
                    newbieShootFile.Add(index, newbieFile);
            }
        }

        private void LoadSectionXML()
        {
            string Sectionpath = "ShootSet/section";
            AllSection = XMLHelper.DeSerializerObjectFromAssert(Sectionpath, typeof(ShootSection), LoadDataType.ResourcesType) as ShootSection;
        }
        private void MergeAllCurveFile()
        {
            ShootCurveFile newbieFile = null;
            ShootSection sec = new ShootSection();
            for (int index = 0; index <= ShootFileNumber; index++)
            {
                string tt = ShootCurveUtil.GetShootResPath(index, ShootResType.TempTest, true);
                string all = ShootCurveUtil.GetShootResPath(index, ShootResType.ALL, true);
                ShootCurveFile curFile = (ShootCurveFile)XMLHelper.DeSerializerObjectFromAssert(tt, typeof(ShootCurveFile), LoadDataType.ResourcesType);
                ShootCurveFile allFile = XMLHelper.DeSerializerObjectFromAssert(all, typeof(ShootCurveFile), LoadDataType.ResourcesType) as ShootCurveFile;
                // Test-file curves take positions 0 to n-1 and are all registered as section 1 for
                // the area. Each full-file curve then takes the next position in the section from
                // the table for curve i+1. For example, 3 test curves give [0,1,2] in section 1,
                // and the full-file curves become 3, 4 and so on.
                int[] k = new int[curFile.FailList.Count];
                int x = 0;
                for (; x < curFile.FailList.Count; x++)
                { k[x] = x; }
                sec.AddNewArea(index, 1, k);
                for (int i = 0; i < allFile.FailList.Count; i++)
                {
                    sec.AddNewArea(index, (int)GetCurveIndexSection(index, i + 1), new int[1] { x });
                    x++;
                }
                newbieFile = curFile + allFile;

                if (newbieFile != null)
                    AllCurve.Add(index, newbieFile);
                ShootCurveUtil.ConvertShootCurveFileToNewFile(newbieFile, ShootCurveUtil.GetShootResPath(index, ShootResType.Newbie, true));
            }
            ShootCurveUtil.ConvertSectionToNewFile(sec);
        }
        /// <summary>
        /// Linear search of the curve table, cached on first call; Section.King is returned when no
        /// row matches the area and curve index.
        /// </summary>
        private Section GetCurveIndexSection(int area, int index)
        {
            if (TempData == null) { TempData = TableMgrSys.Instance.GetCurveData(); }
            foreach (var item in TempData)
            {
                CurveDataBase1 curData = item.Value;
                if (curData.areaid == area && curData.curveIndex == index)
                {
                    return ShootCurveUtil.ConvertXMLConfigToSection(curData.section);
                }
            }
            return Section.King;
        }

        /// <summary>
        /// Selects the first curve of the character's sector, or clears the curve fields when that
        /// list is empty. Without a character it leaves everything unchanged.
        /// </summary>
        private void InitParam()
        {
            if (me == null) return;
            preSelector = curSelector = me.iSector;
            preindex = curShootCurveIndex = 0;
            curSelectorMaxCurveNum = newbieShootFile[curSelector].FailList.Count;
            if (curSelectorMaxCurveNum > 0)
            {
                curCurveData = newbieShootFile[curSelector].FailList[curShootCurveIndex].Clone();
                curCurveDataVec = curCurveData.ConvertToCurveDataVec();
            }
            else
            {
                curCurveData = null;
                curCurveDataVec = null;
            }

        }
        /// <summary>
        /// Checks run in order and return early: a character is fetched if missing, an active
        /// toggle reselects, and while active a sector change reselects and an index change loads
        /// the new curve. Only when neither changed are curve times recomputed and a pending save
        /// is handled.
        /// </summary>
        public override void SysUpdate()
        {
            if (me == null)
            {
                me = SingletonO<CharManager>.Instance.GetMyCharacter();
                InitParam();
            }
            if (newbieActive != preActive)
            {
                this.preActive = newbieActive;
                InitParam();
            }
            if (newbieActive)
            {
                curSelector = me.iSector;
                if (preSelector != curSelector)
                {
                    InitParam();
                    return;
                }
                if (preindex != curShootCurveIndex)
                {
                    // An index past the end is clamped to the last curve, for example 7 with 5
                    // curves becomes 4, or to 0 when the list is empty.
                    if (curShootCurveIndex >= curSelectorMaxCurveNum)
                        curShootCurveIndex = curSelectorMaxCurveNum <= 0 ? 0 : curSelectorMaxCurveNum - 1;
                    preindex = curShootCurveIndex;
                    if (curSelectorMaxCurveNum > 0)
                    {
                        curCurveData = newbieShootFile[curSelector].FailList[curShootCurveIndex].Clone();
                        curCurveDataVec = curCurveData.ConvertToCurveDataVec();
                    }
                    else
                    {
                        curCurveData = null;
                        curCurveDataVec = null;
                    }
                    return;
                }
                if (curCurveDataVec != null)
                    curCurveDataVec.CalCurveTime();

                if (saveCurCurve)
                {
                    if (curSelectorMaxCurveNum > 0)
                    {
                        // A non-empty list has its current entry replaced; an empty list gets the
                        // edited curve appended if one exists.
                        newbieShootFile[curSelector].FailList[curShootCurveIndex] = curCurveDataVec.ConvertToCurveData();
                    }
                    else if (curCurveDataVec != null)
                    {
                        newbieShootFile[curSelector].FailList.Add(curCurveDataVec.ConvertToCurveData());
                    }
                    ShootCurveUtil.ConvertShootCurveFileToNewFile(newbieShootFile[curSelector], ShootCurveUtil.GetShootResPath(curSelector, ShootResType.Newbie, false));
                    saveCurCurve = false;
                }
            }
            base.SysUpdate();
        }

        /// <summary>
        /// Clamps every stored final velocity to x in [-0.8, 0.8] and z in [-0.8, 0], leaving y
        /// unchanged. For example, (1.2, 0.5, 0.3) becomes (0.8, 0.5, 0). It starts at area 1 and
        /// expects keys 1 to Count-1 to be present.
        /// </summary>
        private void ParseAllShootCurve()
        {
            for (int index = 1; index < newbieShootFile.Count; index++)
            {
                ShootCurveFile curFile = newbieShootFile[index];
                for (int c = 0; c < curFile.FailList.Count; c++)
                {
                    CurveData temp = curFile.FailList[c];
                    Vector3 tempvec = ShootCurveUtil.ConvertStringToVec(temp.fin.velocity);
                    tempvec.x = Mathf.Clamp(tempvec.x, -0.8f, 0.8f);
                    tempvec.z = Mathf.Clamp(tempvec.z, -0.8f, 0);
                    temp.fin.velocity = ShootCurveUtil.ConvertVecToString(tempvec);
                }
                ShootCurveUtil.ConvertShootCurveFileToNewFile(curFile, ShootCurveUtil.GetShootResPath(index, ShootResType.Newbie, false));
            }
        }

        /// <summary>
        /// Overwrites the final velocity of every curve in an area with that area's speed from the
        /// table, writing each area back to its file.
        /// </summary>
        private void ParseAllShootCurveV1()
        {
            for (int index = 1; index < newbieShootFile.Count; index++)
            {
                ShootCurveFile curFile = newbieShootFile[index];
                CurveDataBase speed = TableMgrSys.Instance.GetShootCurveSpeed((uint)index);
                for (int i = 0; i < curFile.FailList.Count; i++)
                {
                    CurveData temp = curFile.FailList[i];
                    Vector3 tempSpeed = new Vector3(speed.x, speed.y, speed.z);
                    temp.fin.velocity = ShootCurveUtil.ConvertVecToString(tempSpeed);
                }
                ShootCurveUtil.ConvertShootCurveFileToNewFile(curFile, ShootCurveUtil.GetShootResPath(index, ShootResType.Newbie, false));
            }
        }
    }
}
