/*
 * Tests the GfxLogicBrige singleton through its public surface: version parsing, setters and tip
 * calls that fire events on the static event manager, a setting kept in PlayerPrefs, the
 * bundle-name logs it appends to files, and the hotfix type list when no script domain exists.
 * Handlers a test adds are removed in a finally block, so later tests on the same event manager
 * never receive them.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class GfxLogicBrigeTests : EngineTest
{
    [Fact]
    public void CodeVersionIsTheThirdOfFourParts()
    {
        GfxLogicBrige.Instance.SetCodeVersion("1.2.345.6");
        Assert.Equal(345, GfxLogicBrige.Instance.GetCodeVersion());
        // A string with only three parts is ignored rather than read as 999, so the stored 345
        // stays.
        GfxLogicBrige.Instance.SetCodeVersion("1.2.999");
        Assert.Equal(345, GfxLogicBrige.Instance.GetCodeVersion());
    }

    [Fact]
    public void FlagsAndTipsFireTheirEvents()
    {
        var got = new List<object>();
        GfxMyEventHandler onReset = () => got.Add("reset");
        GfxMyEventHandler<int> onId = id => got.Add(id);
        GfxMyEventHandler<string> onText = text => got.Add(text);
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_ResetStartTime, onReset);
        // Both handlers listen on Gfx_ShowTips, but each ShowTips overload reaches only the
        // handler with the matching argument type, so 15000 and "text" each appear once.
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_ShowTips, onId);
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_ShowTips, onText);
        try
        {
            // Every assignment fires Gfx_ResetStartTime, even when the value is already true,
            // which gives the two "reset" entries.
            GfxLogicBrige.Instance.IsAutocombat = true;
            GfxLogicBrige.Instance.IsAutocombat = true;
            GfxLogicBrige.Instance.ShowTips(15000);
            GfxLogicBrige.Instance.ShowTips("text");
            Assert.Equal(new object[] { "reset", "reset", 15000, "text" }, got);
            Assert.True(GfxLogicBrige.Instance.IsAutocombat);
        }
        finally
        {
            GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_ResetStartTime, onReset);
            GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_ShowTips, onId);
            GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_ShowTips, onText);
        }
    }

    [Fact]
    public void UpdateSubResourcesIsSavedInPlayerPrefs()
    {
        // Starts false; setting it stores 1 under the key and the key is written to
        // PlayerPrefs.txt under persistentDataPath.
        Assert.False(GfxLogicBrige.Instance.IsUpdateSubResources);
        GfxLogicBrige.Instance.IsUpdateSubResources = true;
        Assert.True(GfxLogicBrige.Instance.IsUpdateSubResources);
        Assert.Equal(1, PlayerPrefs.GetInt("keyIsUpdateSubResources"));
        Assert.Contains("keyIsUpdateSubResources", File.ReadAllText(Application.persistentDataPath + "/PlayerPrefs.txt"));
    }

    [Fact]
    public void LoadLogsWriteEachNameOnceToTheirFiles()
    {
        // The repeated "ui/main.ab" is dropped, so each name appears once, in first-write order.
        GfxLogicBrige.Instance.WriteABName("ui/main.ab");
        GfxLogicBrige.Instance.WriteABName("ui/main.ab");
        GfxLogicBrige.Instance.WriteABName("ui/bag.ab");
        Assert.Equal(new[] { "ui/main.ab", "ui/bag.ab" }, ReadShared(PathConfig.ABResFilePath));

        // Whether the sub-version is "0" or "2", names go to the first load-fail file, the second
        // file is never created, and "a.ab" written again after the change still appears once.
        GfxLogicBrige.Instance.m_BatchSubVersion = "0";
        GfxLogicBrige.Instance.WriteLoadFailName("a.ab");
        GfxLogicBrige.Instance.m_BatchSubVersion = "2";
        GfxLogicBrige.Instance.WriteLoadFailName("b.ab");
        GfxLogicBrige.Instance.WriteLoadFailName("a.ab");
        Assert.Equal(new[] { "a.ab", "b.ab" }, ReadShared(PathConfig.LoadFailResFilePathFirst));
        Assert.False(File.Exists(PathConfig.LoadFailResFilePathSecond));
    }

    /// <summary>
    /// FileShare.ReadWrite lets the read succeed while the writer still holds the file open, and
    /// splitting on both \n and \r gives one entry per line for either line ending.
    /// </summary>
    static string[] ReadShared(string path)
    {
        using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        using (var reader = new StreamReader(stream))
            return reader.ReadToEnd().Split(new[] { '\n', '\r' }, System.StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void NoDomainMeansNoHotfixTypes()
    {
        GfxLogicBrige.Instance.ResetAppDomin();
        Assert.Empty(GfxLogicBrige.Instance.GetHotfixTypes());
    }
}
