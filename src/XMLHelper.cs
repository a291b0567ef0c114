/*
 * Reads and writes objects as XML with XmlSerializer. DeSerializerObjectFromAssert picks a source
 * by LoadDataType: for Xml, a copy in the local cache (path plus ".xml") wins. Otherwise, or when
 * that copy is missing, AssetBundleType loads a TextAsset through ResourceManager and any other
 * type goes to Resources. Missing or unparseable data is logged and gives null, whereas
 * Deserialize lets failures through.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

public static class XMLHelper
{
    /// <summary>
    /// Nothing is caught here: bad XML throws InvalidOperationException, and null bytes throw from
    /// the MemoryStream constructor.
    /// </summary>
    public static TM Deserialize<TM>(byte[] bytes)
    {
        using (MemoryStream ms = new MemoryStream(bytes))
        {
            return (TM)new XmlSerializer(typeof(TM)).Deserialize(ms);
        }
    }

    /// <summary>
    /// The object of the type read from the XML data file at path (without extension; see
    /// LoadDataType for where it is looked for), or null when there is none or it does not parse.
    /// </summary>
    public static object DeSerializerObjectFromAssert(string path, Type type, LoadDataType loadType)
    {
        byte[] bytes = null;
        string cachePath = ApplicationHelper.GetCombinePath(ABPathHelper.LocalCacheDataPath, path + ".xml");
        if (loadType == LoadDataType.Xml && File.Exists(cachePath))
        {
            bytes = File.ReadAllBytes(cachePath);
        }
        else
        {
            // Resources.Load wants a path inside a Resources folder, so "Resources/Data/Foo"
            // becomes "Data/Foo"; the asset-bundle branch keeps the full path.
            string resPath = path.StartsWith("Resources/") ? path.Substring("Resources/".Length) : path;
            TextAsset text = loadType == LoadDataType.AssetBundleType
                ? ResourceManager.Instance.LoadAsset(path, null, typeof(TextAsset)) as TextAsset
                : Resources.Load(resPath, typeof(TextAsset)) as TextAsset;
            if (text != null)
                bytes = text.bytes;
        }
        if (bytes == null)
        {
            Debug.LogWarning("no data file " + path);
            return null;
        }
        try
        {
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                return new XmlSerializer(type).Deserialize(ms);
            }
        }
        catch (InvalidOperationException ex)
        {
            Debug.LogWarning("data file " + path + " does not parse: " + ex.Message);
            return null;
        }
    }

    public static void SerializerObject(string path, object obj)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
        // FileMode.Create truncates an existing file, so its old contents are replaced, not
        // appended to.
        using (FileStream fs = new FileStream(path, FileMode.Create))
        {
            new XmlSerializer(obj.GetType()).Serialize(fs, obj);
        }
    }
}
