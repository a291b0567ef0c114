using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using UnityEngine;
using Xunit;

public class ResourceTests : IDisposable
{
    private readonly string mCache = Path.Combine(Path.GetTempPath(), "ResourceTests" + Guid.NewGuid().ToString("N"));

    public ResourceTests()
    {
        PlayerLoop.Reset();
        Application.SetPaths(Path.GetDirectoryName(Application.dataPath), mCache);
    }

    public void Dispose()
    {
        PlayerLoop.Reset();
        if (Directory.Exists(mCache))
            Directory.Delete(mCache, true);
    }

    private void WriteBundle(string name, string entry, string text)
    {
        string path = Path.Combine(mCache, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
        using (StreamWriter writer = new StreamWriter(zip.CreateEntry(entry).Open()))
            writer.Write(text);
    }

    private static bool Pump(Func<bool> done)
    {
        for (int i = 0; i < 3000 && !done(); i++)
        {
            ABRequestManager.Instance.UpdateLoadState();
            ABRequestManager.Instance.ScheduleLoadStream();
            PlayerLoop.Step(0.01f);
            Thread.Sleep(1);
        }
        return done();
    }

    [Fact]
    public void RGetInstantiatesPrefabFromBundle()
    {
        WriteBundle("resources/model/skeleton.unity3d", "Skeleton.prefab",
            "<GameObject name=\"Skeleton\"><SkeletonCtrl m_bHead=\"Bip001/Head\" />" +
            "<GameObject name=\"Bip001\"><GameObject name=\"Head\" active=\"false\"><Transform localPosition=\"0 1.6 0\" />" +
            "<Camera fieldOfView=\"30\" clearFlags=\"SolidColor\" backgroundColor=\"1 0 0\" /></GameObject></GameObject></GameObject>");
        GameObject parent = new GameObject("Parent");

        GameObject go = ResourceManager.Instance.RGet("Model/Skeleton", "Skeleton", parent.transform);

        Transform head = go.transform.Find("Bip001/Head");
        Assert.Same(parent.transform, go.transform.parent);
        Assert.Equal(new Vector3(0f, 1.6f, 0f), head.localPosition);
        Assert.False(head.gameObject.activeSelf);
        Assert.Same(head, go.GetComponent<SkeletonCtrl>().m_bHead);
        Camera camera = head.GetComponent<Camera>();
        Assert.Equal(30f, camera.fieldOfView);
        Assert.Equal(CameraClearFlags.SolidColor, camera.clearFlags);
        Assert.Equal(new Color(1f, 0f, 0f), camera.backgroundColor);
        Assert.True(ABManager.Instance.IsLoaded("resources/model/skeleton.unity3d"));
        ResourceManager.Instance.UnLoad(go, true);
        Assert.False(ABManager.Instance.IsLoaded("resources/model/skeleton.unity3d"));
    }

    [Fact]
    public void CreateABPathIDMapsPathToIdAndBack()
    {
        CreateABPathID.Instance.LoadResABPathConfig();

        Assert.Equal(0, CreateABPathID.Instance.GetIDByPath("Resources/Effect/EffectBase"));
        Assert.Equal("resources/effect/effectbase", CreateABPathID.Instance.GetPathByID(0));
        Assert.Equal(-1, CreateABPathID.Instance.GetIDByPath("resources/effect/none"));
    }

    [Fact]
    public void RequestForMissingBundleEndsInError()
    {
        new GameObject("GameRoot").AddComponent<CGameRoot>();
        ABRequest request = ABRequestManager.Instance.AddRequest("file://" + mCache + "/resources/icon/none.unity3d", ERequestType.ICON);

        Assert.True(Pump(() => request.IsDone));
        Assert.True(request.IsError);
        Assert.Equal(ELoadReqError.OutOfTime, request.mLoadError);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
