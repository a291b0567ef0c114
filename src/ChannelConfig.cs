using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// One channel's entry in the channel XML: its resource version, update URL, resource root and
/// the app versions it serves.
/// </summary>
public class ChannelInfo
{
    [XmlAttribute]
    public ChannelType ID;
    [XmlAttribute]
    public string Version = string.Empty;
    [XmlAttribute]
    public string Url = string.Empty;
    [XmlAttribute]
    public string RootPath = string.Empty;
    [XmlAttribute]
    public string BaseResVer = string.Empty;
    /// <summary>
    /// An app older than this must update before it can play.
    /// </summary>
    [XmlAttribute]
    public int ForceUpdateAppVer;
}

/// <summary>
/// The channel XML (CGameCfg.ChannelFile under CGameCfg.UrlBasePath), read by CResourceSys.
/// </summary>
[XmlRoot("ChannelConfig")]
public class ChannelConfig
{
    [XmlElement("Channel")]
    public List<ChannelInfo> Channels = new List<ChannelInfo>();

    public ChannelInfo GetChannelInfoByID(ChannelType id)
    {
        return Channels.Find(info => info.ID == id);
    }

    public string GetVersionByID(ChannelType id)
    {
        ChannelInfo info = GetChannelInfoByID(id);
        return info != null ? info.Version : string.Empty;
    }

    public string GetUrlByID(ChannelType id)
    {
        ChannelInfo info = GetChannelInfoByID(id);
        return info != null ? info.Url : string.Empty;
    }

    public string GetRootPathByID(ChannelType id)
    {
        ChannelInfo info = GetChannelInfoByID(id);
        return info != null ? info.RootPath : string.Empty;
    }

    public void Clear()
    {
        Channels.Clear();
    }
}
