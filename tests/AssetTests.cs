/*
 * Checks the asset-bundle path from end to end. An index written by AndroidPackage is read back by
 * AssetBundleDataBinaryReader. An Android start loads the hot-update assembly and reports through
 * the event manager. Load tasks resolve prefabs and scenes from bundles placed in the persistent
 * folder. StartWith is the shared setup for the load tasks: it writes each bundle and the index,
 * then starts GameLoadBase so GfxLogicBrige holds a ready AssetBundleManager. Assertions come
 * after a fixed number of EngineLoop frames, because the loads finish across frames.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using GameFramework;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BundleIndexTests
{
    [Fact]
    public void TheReaderFillsInfoMapFromAnIndex()
    {
        var stream = new MemoryStream();
        AndroidPackage.WriteIndex(stream, new[]
        {
            new AndroidPackage.Record { DebugName = "main", Name = "ui/main.ab", Hash = "9f3c", Dependencies = new[] { "ui/common.ab" } },
            new AndroidPackage.Record { DebugName = "common", Name = "ui/common.ab", Hash = "77aa" },
        });
        stream.Position = 0;
        var reader = new AssetBundleDataBinaryReader();
        reader.Read(stream);
        AssetBundleData main = reader.infoMap["ui/main.ab"];
        // The hashed file name puts the record's Hash after an underscore, before the extension:
        // ui/main.ab with 9f3c becomes ui/main_9f3c.ab, the same form StartWith uses for the files
        // it writes.
        Assert.Equal("ui/main_9f3c.ab", main.fullNameWithHash);
        Assert.Equal("9f3c", main.crc);
        Assert.Equal("main", main.debugName);
        Assert.Equal(new[] { "ui/common.ab" }, main.dependencies);
        Assert.Equal("ui/common_77aa.ab", reader.infoMap["ui/common.ab"].fullNameWithHash);
    }

    [Fact]
    public void AShortStreamOrWrongIdentifierLeavesInfoMapEmpty()
    {
        var reader = new AssetBundleDataBinaryReader();
        // Two bytes are too few to hold a header, and the second stream is long enough but opens
        // with a different identifier; neither read may add entries or throw.
        reader.Read(new MemoryStream(new byte[] { 65, 66 }));
        reader.Read(new MemoryStream(Encoding.ASCII.GetBytes("ABDX\0\0\0\0")));
        Assert.Empty(reader.infoMap);
    }
}

public class DeviceStartTests : EngineTest
{
    [Fact]
    public void AndroidGameLoadStartsTheHotUpdateFromItsBundle()
    {
        Application.platform = RuntimePlatform.Android;
        Application.isEditor = false;
        AndroidPackage.InstallHotFix(File.ReadAllBytes(System.AppContext.BaseDirectory + "player/Data/StreamingAssets/dll/hotfix.dll"));
        var tips = new List<string>();
        GfxMyEventHandler<string> onTips = tips.Add;
        // The event manager is reached statically, so the handler is removed in finally, even when
        // an assertion fails, to keep it from receiving tips in later tests.
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_ShowTips, onTips);
        try
        {
            new GameObject("GameLoad").AddComponent<AndroidGameLoad>();
            // RunUntil steps the engine until the first tip arrives, with 10 as its limit, and
            // reports whether the condition was met.
            Assert.True(EngineLoop.RunUntil(() => tips.Count > 0, 10));
            Assert.Equal("hot update started", tips[0]);
            Assert.Contains("### AndroidGameLoad.OnDllLoad", Log);
        }
        finally
        {
            GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_ShowTips, onTips);
        }
    }
}

public class LoadTaskTests : EngineTest
{
    static byte[] Lines(params string[] lines) { return Encoding.UTF8.GetBytes(string.Join("\n", lines)); }

    // Bundles and index downloaded into the persistent Res folder, then the program started.
    static AssetBundleManager StartWith(params KeyValuePair<string, byte[]>[] bundles)
    {
        string res = PathConfig.Instance.PersistenPath;
        var records = new List<AndroidPackage.Record>();
        foreach (var bundle in bundles)
        {
            string name = AssetBundleManager.GetBundleName(bundle.Key);
            records.Add(new AndroidPackage.Record { DebugName = name, Name = name, Hash = "01" });
            // Each bundle file takes the hashed name, name_01.ab, that the index's Hash of 01
            // produces, and holds one entry keyed by the asset's file name.
            AndroidPackage.WriteBundle(res + "/" + name.Replace(".ab", "_01.ab"), new Dictionary<string, byte[]> { { Path.GetFileName(bundle.Key), bundle.Value } });
        }
        Directory.CreateDirectory(res);
        using (FileStream index = File.Create(res + PathConfig.Instance.ABDepFile))
            AndroidPackage.WriteIndex(index, records);
        new GameObject("GameLoad").AddComponent<GameLoadBase>();
        return GfxLogicBrige.Instance.ABManager;
    }

    [Fact]
    public void APrefabTaskInstantiatesUnderItsParentAndCallsBack()
    {
        AssetBundleManager manager = StartWith(new KeyValuePair<string, byte[]>("ui/panel.prefab", Lines("panel:UISprite", "panel/label:UILabel,BoxCollider")));
        GameObject parent = new GameObject("UI Root");
        var got = new List<object>();
        // The three trailing arguments come back unchanged as a, b and c, after the instantiated
        // object.
        var task = new PrefabLoadTask("ui/panel.prefab", (go, a, b, c) => got.AddRange(new object[] { go, a, b, c }), parent, 1, "two", 3.0);
        task.m_delUIItemLoad = (go, a) => got.Add("item " + a);
        manager.AddLoadTask(task);
        EngineLoop.Run(3);
        GameObject panel = (GameObject)got[0];
        Assert.Same(parent.transform, panel.transform.parent);
        Assert.NotNull(panel.GetComponent<UISprite>());
        Assert.NotNull(panel.transform.Find("label").GetComponent<BoxCollider>());
        // The item delegate runs after the main callback and receives the first extra argument, so
        // 1 yields "item 1" as the last entry.
        Assert.Equal(new object[] { 1, "two", 3.0, "item 1" }, got.GetRange(1, 4));

        manager.AddLoadTask(new PrefabLoadTask("ui/missing.prefab", (go, a, b, c) => got.Add(go), null, null, null, null));
        EngineLoop.Run(3);
        // A missing prefab only logs; its callback never runs, so got keeps its five entries.
        Assert.Equal(5, got.Count);
        Assert.Contains("### AssetBundleManager can't load ui/missing.prefab", Log);

        ResTool.FlushResToFile();
        Assert.Contains("ui/panel.prefab", File.ReadAllLines(ResTool.ResFilePath));
        // Only the path that actually loaded is recorded.
        Assert.DoesNotContain("ui/missing.prefab", File.ReadAllLines(ResTool.ResFilePath));
    }

    [Fact]
    public void TwoTasksOfOneBundleInOneFrameBothGetTheirAsset()
    {
        AssetBundleManager manager = StartWith(new KeyValuePair<string, byte[]>("ui/item.prefab", Lines("item:UISprite")));
        var got = new List<GameObject>();
        manager.AddLoadTask(new PrefabLoadTask("ui/item.prefab", (go, a, b, c) => got.Add(go), null, null, null, null));
        manager.AddLoadTask(new PrefabLoadTask("ui/item.prefab", (go, a, b, c) => got.Add(go), null, null, null, null));
        EngineLoop.Run(5);
        Assert.Equal(2, got.Count);
        // Two tasks queued on one bundle in the same frame must each get their own instance,
        // without the bundle being loaded twice or failing.
        Assert.NotSame(got[0], got[1]);
        Assert.DoesNotContain(Log, line => line.Contains("already loaded") || line.Contains("can't load"));
    }

    [Fact]
    public void ASceneTaskLoadsTheSceneAndCallsBackWithItsName()
    {
        AssetBundleManager manager = StartWith(new KeyValuePair<string, byte[]>("scene/city.unity", Lines("CityRoot:BoxCollider", "CityRoot/Gate")));
        GameObject old = new GameObject("OldScene");
        string loaded = null;
        manager.AddLoadTask(new SceneLoadTask("scene/city.unity", name => loaded = name, "scene/city.unity"));
        EngineLoop.Run(3);
        Assert.Equal("city", loaded);
        Assert.Equal("city", SceneManager.GetActiveScene().name);
        Assert.NotNull(GameObject.Find("CityRoot/Gate"));
        // Unity-style bool conversion of a destroyed object gives false, so the old scene's object
        // is gone while the manager survives the scene change.
        Assert.False(old);
        Assert.True(manager);
    }
}
