/*
 * Reads the hot-fix DLL and its PDB in full from _hotfixdllPath and _hotfixpdbPath. Both buffers
 * then go to LoadILRuntime rather than to Assembly.Load.
 */
using System.Collections;
using System.IO;
using UnityEngine;

public class HotFixEditorGameLoad : GameLoadBase
{
    public override IEnumerator LoadAssembly()
    {
        Debug.Log("### HotFixEditorGameLoad.LoadAssembly");
        yield return new WaitForEndOfFrame();

        byte[] dllBuffer;
        using (var streamHotFixDll = new FileStream(_hotfixdllPath, FileMode.Open))
        {
            dllBuffer = new byte[streamHotFixDll.Length];
            streamHotFixDll.Read(dllBuffer, 0, (int)streamHotFixDll.Length);
        }


        byte[] pdbBuffer;
        // FileMode.Open throws if the PDB file is missing, so both files must exist.
        using (var streamHotFixPdb = new FileStream(_hotfixpdbPath, FileMode.Open))
        {
            pdbBuffer = new byte[streamHotFixPdb.Length];
            streamHotFixPdb.Read(pdbBuffer, 0, (int)streamHotFixPdb.Length);
        }

        LoadILRuntime(dllBuffer, pdbBuffer);
    }
}
