using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using UnityEngine;
using Xunit;

public class ResourceTests : GameTest
{
    public ResourceTests()
    {
        // Tests write files under mCache before anything else runs, so the folder must exist
        // first.
        Directory.CreateDirectory(mCache);
    }

    /// <summary>
    /// Writes a zip under mCache holding a single entry of text; RGetInstantiatesPrefabFromBundle
    /// uses such a zip as a bundle whose entry holds the prefab.
    /// </summary>
    private void WriteBundle(string name, string entry, string text)
    {
        string path = Path.Combine(mCache, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // The inner using disposes the writer first, which flushes the entry before the archive is
        // closed.
        using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
        using (StreamWriter writer = new StreamWriter(zip.CreateEntry(entry).Open()))
            writer.Write(text);
    }

    /// <summary>
    /// Each pass updates the load state, then schedules streams, then checks done. The result is
    /// RunUntil's, which the tests assert to be true.
    /// </summary>
    private static bool Pump(Func<bool> done)
    {
        return PlayerLoop.RunUntil(() =>
        {
            ABRequestManager.Instance.UpdateLoadState();
            ABRequestManager.Instance.ScheduleLoadStream();
            return done();
        }, 0.01f, 3000);
    }

    private string Serve(string folder, string file, params string[] lines)
    {
        string dir = Path.Combine(mCache, "server", folder);
        Directory.CreateDirectory(dir);
        File.WriteAllLines(Path.Combine(dir, file), lines);
        return "file://" + dir;
    }

    /// <summary>Starts the game against a served folder with these version lists and runs it to Login.</summary>
    private string[] UpdateVersion(string[] local, string[] baseLines, string[] diffLines)
    {
        File.WriteAllLines(Path.Combine(mCache, "VersionMD5.txt"), local);
        // The served channel config is a copy of the one under Application.dataPath.
        Serve("", "ChannelConfig.xml", File.ReadAllLines(Path.Combine(Application.dataPath, "Server", "ChannelConfig.xml")));
        // The base list goes under default/1 and the diff list under default/2. Tests place each
        // served file beside the list they expect it to be fetched with.
        Serve("default/1", "BaseMD5.txt", baseLines);
        Serve("default/2", "DiffMD5.txt", diffLines);
        CGameCfg.UrlBasePath = "file://" + Path.Combine(mCache, "server");
        new GameObject("GameRoot").AddComponent<CGameRoot>();
        Assert.True(Reach(EStateType.Login));
        return File.ReadAllLines(Path.Combine(mCache, "VersionMD5.txt"));
    }

    [Fact]
    public void UpdateVersionDownloadsChangedAndAddedFiles()
    {
        File.WriteAllText(Path.Combine(mCache, "a.txt"), "local a");
        File.WriteAllText(Path.Combine(mCache, "b.txt"), "local b");
        Serve("default/2", "a.txt", "server a");
        Serve("default/2", "b.txt", "server b");
        Serve("default/2/c", "c.txt", "server c");

        // Lines read name*hash*number. a.txt is the same in every list, b.txt gets a new hash and
        // number in the diff, and c/c.txt is new.
        string[] saved = UpdateVersion(new[] { "a.txt*A*7", "b.txt*B*7" }, new[] { "a.txt*A*7", "b.txt*B*7" }, new[] { "a.txt*A*7", "b.txt*B2*9", "c/c.txt*C*9" });

        // An unchanged file keeps its local contents and is not downloaded.
        Assert.Equal("local a", File.ReadAllText(Path.Combine(mCache, "a.txt")));
        // Trim drops the line break that WriteAllLines adds after the served text.
        Assert.Equal("server b", File.ReadAllText(Path.Combine(mCache, "b.txt")).Trim());
        Assert.Equal("server c", File.ReadAllText(Path.Combine(mCache, "c/c.txt")).Trim());
        // The saved list equals the diff list, sub-folder path included.
        Assert.Equal(new[] { "a.txt*A*7", "b.txt*B2*9", "c/c.txt*C*9" }, saved);
    }

    [Fact]
    public void UpdateVersionSkipsBadLines()
    {
        Serve("default/1", "d.txt", "server d");
        Serve("default/1", "e.txt", "server e");

        // Among the base lines, a manifest name, a rooted path, a parent-folder path and a line
        // with only two fields are expected to be dropped. Only d.txt and e.txt should be kept,
        // and d.txt's local line also has just two fields.
        string[] saved = UpdateVersion(new[] { "d.txt*D" }, new[] { "d.txt*D*9", "x.manifest*M*1", "/etc/passwd*P*1", "../up.txt*U*1", "short*S", "e.txt*E*9" }, new string[0]);

        Assert.Equal(new[] { "d.txt*D*9", "e.txt*E*9" }, saved);
        // The ../up.txt line must not produce a file above mCache.
        Assert.False(File.Exists(Path.Combine(mCache, "..", "up.txt")));
        Assert.Equal("server e", File.ReadAllText(Path.Combine(mCache, "e.txt")).Trim());
    }

    [Fact]
    public void RGetInstantiatesPrefabFromBundle()
    {
        // The entry holds the prefab as XML: a SkeletonCtrl whose m_bHead is a path, and an
        // inactive Head with a position and a camera.
        WriteBundle("resources/model/skeleton.unity3d", "Skeleton.prefab",
            "<GameObject name=\"Skeleton\"><SkeletonCtrl m_bHead=\"Bip001/Head\" />" +
            "<GameObject name=\"Bip001\"><GameObject name=\"Head\" active=\"false\"><Transform localPosition=\"0 1.6 0\" />" +
            "<Camera fieldOfView=\"30\" clearFlags=\"SolidColor\" backgroundColor=\"1 0 0\" /></GameObject></GameObject></GameObject>");
        GameObject parent = new GameObject("Parent");

        // The asserts expect "Model/Skeleton" to load the bundle written at
        // resources/model/skeleton.unity3d.
        GameObject go = ResourceManager.Instance.RGet("Model/Skeleton", "Skeleton", parent.transform);

        Transform head = go.transform.Find("Bip001/Head");
        Assert.Same(parent.transform, go.transform.parent);
        Assert.Equal(new Vector3(0f, 1.6f, 0f), head.localPosition);
        Assert.False(head.gameObject.activeSelf);
        // The string path in m_bHead must resolve to the very Head transform of the instance.
        Assert.Same(head, go.GetComponent<SkeletonCtrl>().m_bHead);
        Camera camera = head.GetComponent<Camera>();
        Assert.Equal(30f, camera.fieldOfView);
        Assert.Equal(CameraClearFlags.SolidColor, camera.clearFlags);
        Assert.Equal(new Color(1f, 0f, 0f), camera.backgroundColor);
        Assert.True(ABManager.Instance.IsLoaded("resources/model/skeleton.unity3d"));
        // Passing true is expected to unload the bundle as well, which the next assert checks.
        ResourceManager.Instance.UnLoad(go, true);
        Assert.False(ABManager.Instance.IsLoaded("resources/model/skeleton.unity3d"));
    }

    [Fact]
    public void ResChangeListsWhatToDropAndAddFromLoginToMatch()
    {
        SingletonO<ResChangeManager>.Instance.LoadAllRes();
        List<string> del = new List<string>();
        List<string> add = new List<string>();

        SingletonO<ResChangeManager>.Instance.getResAddAndDelList(ResGameType.Res_Login, ResGameType.Res_Match, ref del, ref add);

        // Icon bundles are filtered out before comparing, and Assert.Equal also checks the order
        // of what remains.
        Assert.Equal(new[] { "resources/sound/roletouch", "resources/effect/gameeffect" }, del.Where(p => !p.StartsWith("resources/icon/")));
        Assert.Contains("resources/icon/rolehead/10109_3.unity3d", del);
        Assert.Equal(new[] { "resources/sound/match", "resources/effect/matcheffect", "resources/effect/matchpvp" }, add);
    }

    [Fact]
    public void CreateABPathIDMapsPathToIdAndBack()
    {
        CreateABPathID.Instance.LoadResABPathConfig();

        // The lookup ignores case: a mixed-case path gives id 0, id 0 gives the lower-case path,
        // and an unknown path gives -1.
        Assert.Equal(0, CreateABPathID.Instance.GetIDByPath("Resources/Effect/EffectBase"));
        Assert.Equal("resources/effect/effectbase", CreateABPathID.Instance.GetPathByID(0));
        Assert.Equal(-1, CreateABPathID.Instance.GetIDByPath("resources/effect/none"));
    }

    [Fact]
    public void RequestForMissingBundleEndsInError()
    {
        new GameObject("GameRoot").AddComponent<CGameRoot>();
        // The served DiffMD5.txt is empty, since no lines are passed.
        ABPathHelper.FTPDiffPath = Serve("2", "DiffMD5.txt");
        ABRequest request = ABRequestManager.Instance.AddRequest(mCache + "/resources/none.unity3d", ERequestType.BUNDLE);
        // The request is added under its full cache path, then mPath is set to the relative bundle
        // path.
        request.mPath = "resources/none.unity3d";

        Assert.True(Pump(() => request.IsDone));
        Assert.True(request.IsError);
        // A missing bundle is expected to end with OutOfTime rather than a load exception.
        Assert.Equal(ELoadReqError.OutOfTime, request.mLoadError);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
