using System.IO;
using System.Xml.Serialization;

public static class XMLHelper
{
    public static TM Deserialize<TM>(byte[] bytes)
    {
        using (MemoryStream ms = new MemoryStream(bytes))
        {
            return (TM)new XmlSerializer(typeof(TM)).Deserialize(ms);
        }
    }
}
