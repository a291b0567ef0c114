/*
 * Maps asset bundle paths to integer IDs and back. The map is filled either by loading a saved
 * path list from config through XMLHelper, or by scanning the platform bundle folders for .unity3d
 * files, numbering them in scan order and writing that list out as XML. Both routes fill the
 * shared dictionary mABMap, which the two lookups read. Lookups return -1 or an empty string when
 * nothing matches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

public class ABPathST
{
    public int ID;
    public string Path;
}
public class ABPathFile
{
    public List<ABPathST> children = new List<ABPathST>();
    public void Clear()
    {
        children.Clear();
    }
}
/// <summary>
/// 创建AB目录路径ID
/// 不建议在代码中使用
/// </summary>
public class CreateABPathID : SingletonO<CreateABPathID>
{
    /// <summary>
    /// Holds the list from the last load or scan; each call replaces it.
    /// </summary>
    public ABPathFile mFile;
    string strABPathID = "Resources/GameConfig/ABPathConfig";
    /// <summary>
    /// Path-to-ID map shared by the loaders and lookups. It is never cleared, so entries from an
    /// earlier load or scan stay.
    /// </summary>
    Dictionary<string, int> mABMap = new Dictionary<string, int>();
    /// <summary>
    /// 加载配置文件
    /// </summary>
    public void LoadResABPathConfig()
    {
        mFile = (ABPathFile)XMLHelper.DeSerializerObjectFromAssert(strABPathID, typeof(ABPathFile), LoadDataType.AssetBundleType);
        if (mFile != null)
        {
            for (int i = 0; i < mFile.children.Count; i++)
            {
                // On duplicate paths the first ID seen is kept and later ones are ignored.
                if (!mABMap.ContainsKey(mFile.children[i].Path))
                {
                    mABMap.Add(mFile.children[i].Path, mFile.children[i].ID);
                }
            }
        }    
    }
    /// <summary>
    /// 根据路径获取AB的ID
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public int GetIDByPath(string path)
    {
        int mID = -1;
        // If nothing has been loaded, this returns -1 without logging. The argument is lowercased,
        // so it matches only keys stored in lowercase.
        if (mABMap.Count > 0)
        {
            path = path.ToLower();
            if (mABMap.ContainsKey(path))
            {
                mID = mABMap[path];
            }
            else
            {
                Debug.LogError("没有找到该路径的文件 : " + path);
            }
        }
        return mID;
    }
    /// <summary>
    /// 根据ID获取路径
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public string GetPathByID(int id)
    {
        string mPath = string.Empty;
        // Linear search that returns the first key whose value equals id, in dictionary
        // enumeration order.
        foreach (var item in mABMap)
        {
            if (item.Value == id)
            {
                mPath = item.Key;
                break;
            }
        }
        return mPath;
    }

    /// <summary>
    /// 提前预先生成资源包的路径ID
    /// </summary>
    public void InitABPath()
    {
        DebugLog.Logqs("初始化AB文件的目录");
        string mTargetDirectory = Path.Combine("AssetBundles/", ABPathHelper.platformFolder);
        if (!Directory.Exists(mTargetDirectory))
        {
            Debug.LogError("目标AB目录不存在");
            return;
        }
        mFile = new ABPathFile();
        string[] mFilePath = Directory.GetFiles(mTargetDirectory, "*.unity3d",SearchOption.AllDirectories);
        string[] mFilePath2 = Directory.GetFiles(Path.Combine("Assets/StreamingAssets/", ABPathHelper.platformFolder), "*.unity3d", SearchOption.AllDirectories);
        List<string> mFilePathList = new List<string>();
        for (int i = 0; i < mFilePath.Length; i++)
        {
            mFilePathList.Add(mFilePath[i]);
        }
        for (int i = 0; i < mFilePath2.Length; i++)
        {
            mFilePathList.Add(mFilePath2[i]);
        }
        // Each ID is the file's index in the combined list: files under AssetBundles come first,
        // then StreamingAssets. Adding or removing a file renumbers everything after it.
        for (int k = 0; k < mFilePathList.Count; k++)
        {
            string p = mFilePathList[k];
            string ext = Path.GetExtension(p);
            if (!string.IsNullOrEmpty(ext))
            {
                p = p.Replace(ext, string.Empty);
            }
            // Backslashes from Directory.GetFiles are normalized first so the forward-slash
            // prefixes below can match.
            p = p.Replace("\\" , "/");
            p = p.Replace(mTargetDirectory + "/" , string.Empty);
            p = p.Replace(Path.Combine("Assets/StreamingAssets/", ABPathHelper.platformFolder) + "/", string.Empty);
            ABPathST st = new ABPathST();
            st.ID = k;
            st.Path = p;
            if (!mABMap.ContainsKey(p))
            {
                mABMap.Add(p, k);
            }
            // The saved list keeps every file, including paths that duplicate an existing map key.
            mFile.children.Add(st);
        }
        SaveResABPathFile();
    }
    /// <summary>
    /// 保存
    /// </summary>
    void SaveResABPathFile()
    {
        string a = "Assets/Resources/GameConfig/ABPathConfig.xml";
        XMLHelper.SerializerObject(a, mFile);
    }


}
