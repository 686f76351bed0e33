/*
 * Checks how the game loader starts: with the hot-update payload installed it must raise a tip
 * from the hot-update code within ten frames and release the DLL, without it the loader must log a
 * System.IO error naming the DLL, and GameLoadBase must route quitting to the aspect-ratio
 * controller's callback instead of closing.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : EngineTest
{
    [Fact]
    public void EditorGameLoadStartsTheHotUpdate()
    {
        InstallHotFix();
        var tips = new List<string>();
        GfxMyEventHandler<string> onTips = tips.Add;
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_ShowTips, onTips);
        try
        {
            new GameObject("GameLoad").AddComponent<EditorGameLoad>();
            Assert.True(EngineLoop.RunUntil(() => tips.Count > 0, 10));
            Assert.Equal("hot update started", tips[0]);
            Assert.Contains("### HotFixStart got Gfx_ShowTips: hot update started", Log);
            // Opening with FileShare.None throws if any handle on the DLL is still open, so this
            // proves the loader closed it.
            File.Open(Application.streamingAssetsPath + "/dll/hotfix.dll", FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }
        finally
        {
            GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_ShowTips, onTips);
        }
    }

    [Fact]
    public void AMissingDllEndsInTheFileStreamError()
    {
        new GameObject("GameLoad").AddComponent<EditorGameLoad>();
        EngineLoop.Run(5);
        Assert.Contains(Log, line => line.StartsWith("System.IO.") && line.Contains("hotfix.dll"));
    }

    [Fact]
    public void TheStartGuardsQuitting()
    {
        new GameObject("GameLoad").AddComponent<GameLoadBase>();
        int asked = 0;
        AspectRatioController.Inst.QuitBackCall = () => asked++;
        Application.Quit();
        Assert.Equal(1, asked);
        Assert.False(Application.hasQuit);
    }
}
