/*
 * Asks GfxLogicBrige.Instance.ABManager to load the hot-fix DLL bytes. When the bytes arrive, it
 * loads them as an assembly, creates a HotFixStart instance and calls its Start method.
 */
using System.Collections;
using System.Reflection;
using UnityEngine;

public class AndroidGameLoad : GameLoadBase
{
    public override IEnumerator LoadDll()
    {
        Debug.Log("### AndroidGameLoad.LoadDll");
        //读取热更DLL
        //读取HotFix DLL
        GfxLogicBrige.Instance.ABManager.AddLoadTask(new DllLoadTask("dll/hotfix.dll", OnDllLoad));
        // The coroutine yields only once, so it can finish before OnDllLoad has run.
        yield return new WaitForEndOfFrame();
    }


    public void OnDllLoad(byte[] buf)
    {
        Debug.Log("### AndroidGameLoad.OnDllLoad");
        System.Reflection.Assembly ass = System.Reflection.Assembly.Load(buf, null);
        // If the assembly has no HotFixStart type, GetType returns null and the GetMethod call on
        // the next lines throws.
        var HotFixStartType = ass.GetType("HotFixStart");
        var HotFixStart = ass.CreateInstance("HotFixStart");
        HotFixStartType.GetMethod("Start").Invoke(HotFixStart, null); // First Fired
    }
}
