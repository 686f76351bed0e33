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


        byte[] bdbBuffer;
        using (var streamHotFixPdb = new FileStream(_hotfixpdbPath, FileMode.Open))
        {
            bdbBuffer = new byte[streamHotFixPdb.Length];
            streamHotFixPdb.Read(bdbBuffer, 0, (int)streamHotFixPdb.Length);
        }

        LoadILRuntime(dllBuffer, bdbBuffer);
    }
}
