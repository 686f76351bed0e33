/*
 * LoadDll queues the hot-fix DLL load through ABManager, and OnDllLoad stores the bytes.
 * LoadAssembly polls each frame until the bytes exist, then passes them with any PDB bytes to
 * LoadILRuntime.
 */
using System.Collections;

using UnityEngine;

public class iOSGameLoad : GameLoadBase
{
    byte[] _dllBytes;
    byte[] _pdbBytes;
    public override IEnumerator LoadDll()
    {
        Debug.Log("### iOSGameLoad.LoadDll");
        //读取热更DLL
        //读取HotFix DLL
        GfxLogicBrige.Instance.ABManager.AddLoadTask(new DllLoadTask("dll/hotfix.dll", OnDllLoad));
        yield return new WaitForEndOfFrame();
    }


    public void OnDllLoad(byte[] buf)
    {
        Debug.Log("### iOSGameLoad.OnDllLoad");
        _dllBytes = buf;
    }

    public void OnPdbLoad(byte[] buf)
    {
        // _pdbBytes is set only here, so it stays null unless OnPdbLoad is called.
        _pdbBytes = buf;
    }


    public override IEnumerator LoadAssembly()
    {
        // If OnDllLoad is never called, this loop waits forever.
        while (_dllBytes==null)
        {
            yield return new WaitForEndOfFrame();
        }
        LoadILRuntime(_dllBytes, _pdbBytes);
    }
}
