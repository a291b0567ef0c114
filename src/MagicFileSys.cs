/*
 * Caches deserialized MagicFile objects in one dictionary keyed by file name. preLoadMagic runs as
 * a coroutine over every skill animation record, loading uncached files from the magic folder,
 * reporting progress, unloading the folder's resources and then calling SysEnterCo. LoadMagic and
 * CreateMagic fill the same cache on demand, and loadType picks XML in resources for the
 * MagicEditor config and plain XML otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 主要用来缓存Magic数据
/// </summary>
public class MagicFileSys : CGameSystem
{
    /// <summary>
    /// SK11 - Magic File  文件夹名字
    /// </summary>
    public static string strFolder = "Magic/";
    private static MagicFileSys _Instance;

    private DownUpdating mOnUpdated;

    public static MagicFileSys Instance
    {
        get
        {
            if (_Instance == null)
                _Instance = CGameRoot.GetGameSystem<MagicFileSys>();

            return _Instance;
        }
    }

    /// <summary>
    /// Temp cache the magic file.
    /// </summary>
    private Dictionary<string, MagicFile> magicFileMap = new Dictionary<string, MagicFile>();

    public override bool SysEnter()
    {
        return true;
    }

    /// <summary>
    /// 加载技能时，加载所有的Magic模板备用
    /// </summary>
    public IEnumerator preLoadMagic(DownUpdating updater)
    {
        TableMgrSys tableSys = TableMgrSys.Instance;

        if (tableSys != null)
        {
            List<SkillAnimationBase> skillAnis = tableSys.GetAllRecords<SkillAnimationBase>((int)TableRead.TableDataType.BuildIn);

            if (skillAnis != null && skillAnis.Count > 0)
            {
                int nCount = skillAnis.Count;
                string fileName = string.Empty;
                MagicFile magicFile = null;
                for (int i = 0; i < nCount; i++)
                {
                    fileName = skillAnis[i].aniName;
                    bool bFind = magicFileMap.TryGetValue(fileName, out magicFile);
                    if (!bFind)
                    {
                        // A null result is not cached, so a later call tries the load again.
                        magicFile = XMLHelper.DeSerializerObjectFromAssert(strFolder + fileName, typeof(MagicFile), loadType) as MagicFile;
                        if (magicFile != null)
                        {
                            magicFileMap[fileName] = magicFile;
                        }
                    }
                    if (updater != null)
                    {
                        // Progress covers the second half of the bar, e.g. 10 records and i of 4
                        // give 0.75.
                        float fPercent = (i + 1) * 1.0f / nCount / 2.0f + 0.5f;
                        updater(LoadingUIManager.LoadAssetShowInfo, fPercent);
                    }

                    // Yields after records 0, 20, 40 and so on, spreading the loads over frames.
                    if ((i % 20) == 0)
                        yield return null;
                }

                // 释放缓存.
                ResourceManager.Instance.UnLoad(strFolder, true);
            }
        }

        // Runs even when the table system or the records are missing.
        SysEnterCo();
    }

    /// <summary>
    /// Load magic from cache or assets.
    /// </summary>
    public void LoadMagic(string fileName, ref MagicFile magicFile)
    {
        if (string.IsNullOrEmpty(fileName))
        {
            return;
        }

        // The out argument overwrites the caller's value, while a null or empty name leaves it
        // untouched.
        bool bFind = magicFileMap.TryGetValue(fileName, out magicFile);
        if (false == bFind)
        {
            magicFile = (MagicFile)XMLHelper.DeSerializerObjectFromAssert(strFolder + fileName, typeof(MagicFile), loadType);
            if (magicFile != null)
            {
                magicFileMap[fileName] = magicFile;
            }
        }
    }

    /// <summary>
    /// Create default magic.
    /// </summary>
    public void CreateMagic(string fileName, ref MagicFile magicFile)
    {
        magicFile          = new MagicFile();
        magicFile.fileName = fileName;

        // Replaces any cached entry under the same name.
        magicFileMap[fileName] = magicFile;
    }

    public MagicFile GetMagic(string fileName)
    {
        // Throws KeyNotFoundException when the name is not cached.
        return magicFileMap[fileName];
    }

    public void ChangeMagicName(string oldName,string newName)
    {
        MagicFile oldMagic;
        if(magicFileMap.TryGetValue(oldName, out oldMagic) && oldMagic != null)
        {
            // The old key stays, so both names point to the same object, whose fileName is now the
            // new name.
            magicFileMap[newName] = magicFileMap[oldName];
            magicFileMap[newName].fileName = newName;
        }
    }

    public override void SysFinalize()
    {
        if (magicFileMap != null)
        {
            magicFileMap.Clear();
            // After this the map is null and any later lookup throws.
            magicFileMap = null;
        }
    }

    private LoadDataType loadType
    {
        get { return CGameRoot.Instance.mConfigType == EGameRootCfgType.MagicEditor ? LoadDataType.XMLInResources : LoadDataType.Xml; }
    }
}
