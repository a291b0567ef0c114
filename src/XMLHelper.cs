using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

public static class XMLHelper
{
    public static TM Deserialize<TM>(byte[] bytes)
    {
        using (MemoryStream ms = new MemoryStream(bytes))
        {
            return (TM)new XmlSerializer(typeof(TM)).Deserialize(ms);
        }
    }

    /// <summary>
    /// Reads the XML file at path (relative to Resources, with or without a leading "Resources/" and
    /// the ".xml" extension) as the type; null when there is no such file. Every LoadDataType reads
    /// from Resources for now.
    /// </summary>
    public static object DeSerializerObjectFromAssert(string path, Type type, LoadDataType loadType)
    {
        TextAsset asset = Resources.Load(ResourcesPath(path), typeof(TextAsset)) as TextAsset;
        if (asset == null)
        {
            return null;
        }
        using (MemoryStream ms = new MemoryStream(asset.bytes))
        {
            return new XmlSerializer(type).Deserialize(ms);
        }
    }

    /// <summary>
    /// Writes obj as XML to the file at path, creating its folder.
    /// </summary>
    public static void SerializerObject(string path, object obj)
    {
        string dir = Path.GetDirectoryName(path);
        if (!string.IsNullOrEmpty(dir))
        {
            Directory.CreateDirectory(dir);
        }
        using (FileStream fs = new FileStream(path, FileMode.Create))
        {
            new XmlSerializer(obj.GetType()).Serialize(fs, obj);
        }
    }

    private static string ResourcesPath(string path)
    {
        path = path.Replace('\\', '/');
        int index = path.IndexOf("Resources/", StringComparison.Ordinal);
        if (index >= 0)
        {
            path = path.Substring(index + "Resources/".Length);
        }
        return path.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? path.Substring(0, path.Length - 4) : path;
    }
}
