/*
 * Waits one frame and reads the whole DLL at _hotfixdllPath into memory. It then loads those bytes
 * as an assembly and calls Start on a new HotFixStart instance.
 */
using System.Collections;
using System.IO;
using System.Reflection;
using UnityEngine;

public class EditorGameLoad : GameLoadBase
{

    public override IEnumerator LoadAssembly()
    {
        Debug.Log("### EditorGameLoad。LoadAssembly");
        yield return new WaitForEndOfFrame();
        byte[] buffer;
        using (FileStream streamHero3DLL = new FileStream(_hotfixdllPath, FileMode.Open))
        {
            buffer = new byte[streamHero3DLL.Length];
            streamHero3DLL.Read(buffer, 0, (int)streamHero3DLL.Length);
        }
        // Only the DLL bytes are loaded here, with no symbol file.
        var ass = Assembly.Load(buffer);

        var HotFixStartType = ass.GetType("HotFixStart");
        var HotFixStart = ass.CreateInstance("HotFixStart");
        HotFixStartType.GetMethod("Start").Invoke(HotFixStart, null); // First Fired

    }

}
