/*
 * Holds a map list deserialized from XML and one current map whose bounds and ambient colour the
 * getters return. The private CurMap property selects lazily: on the first getter call it loads
 * the default config if none is loaded, then calls ChangeMap. Unload clears both the config and
 * the current map, so the next getter reloads from the default path.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Court bounds and ambient colour per scene, read from GameConfig/MapConfig. A scene the config
/// does not name takes the first map.
/// </summary>
public class MapManager : SingletonO<MapManager>
{
    public const string DefaultConfigPath = "GameConfig/MapConfig";

    [XmlRoot("MapConfig")]
    public class MapConfig
    {
        [XmlElement("Map")]
        public List<MapInfo> Maps = new List<MapInfo>();
    }

    public class MapInfo
    {
        [XmlAttribute] public string name;
        [XmlAttribute] public float left;
        [XmlAttribute] public float right;
        [XmlAttribute] public float up;
        [XmlAttribute] public float bottom;
        /// <summary>
        /// Unlike the other members, ambient has no XmlAttribute, so it is read from a child
        /// element.
        /// </summary>
        public Color32 ambient;
    }

    private MapConfig mConfig;
    private MapInfo mCurMap;

    public void LoadMapConfig(string path)
    {
        // A null or empty path falls back to DefaultConfigPath. Clearing mCurMap makes the next
        // getter choose from the new config.
        mConfig = (MapConfig)XMLHelper.DeSerializerObjectFromAssert(string.IsNullOrEmpty(path) ? DefaultConfigPath : path, typeof(MapConfig), LoadDataType.ResourcesType);
        mCurMap = null;
    }

    public void ChangeMap(string mapName)
    {
        mCurMap = null;
        if (mConfig == null || mConfig.Maps.Count == 0)
        {
            return;
        }
        // An unknown name takes Maps[0]. With no config or no maps, mCurMap stays null.
        mCurMap = mConfig.Maps.Find(m => m.name == mapName) ?? mConfig.Maps[0];
    }

    public void Unload()
    {
        mConfig = null;
        mCurMap = null;
    }

    private MapInfo CurMap
    {
        get
        {
            if (mCurMap == null)
            {
                if (mConfig == null)
                {
                    LoadMapConfig(string.Empty);
                }
                ChangeMap(string.Empty);
            }
            return mCurMap;
        }
    }

    public float GetCurMapLeft()
    {
        return CurMap.left;
    }

    public float GetCurMapRight()
    {
        return CurMap.right;
    }

    public float GetCurMapUp()
    {
        return CurMap.up;
    }

    public float GetCurMapBottom()
    {
        return CurMap.bottom;
    }

    public Color32 GetCurMapAmbientColor()
    {
        return CurMap.ambient;
    }
}
