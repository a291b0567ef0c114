/// <summary>
/// Where XMLHelper reads a data file from: AssetBundleType from the bundle named by the path
/// (falling back to Resources), Xml from the plain .xml file in the local cache (falling back to
/// Resources), ResourcesType and XMLInResources from Resources.
/// </summary>
public enum LoadDataType
{
    AssetBundleType,
    ResourcesType,
    Xml,
    XMLInResources,
}
