using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Records the resource paths loaded in this run and writes them out.
/// </summary>
public static class ResTool
{
    private static List<string> m_lstRes = new List<string>();

    public static string ResFilePath
    {
        get { return Application.persistentDataPath + "/ResRecord.txt"; }
    }

    public static void RecordRes(string path)
    {
        if (!m_lstRes.Contains(path))
        {
            m_lstRes.Add(path);
        }
    }

    public static void FlushResToFile()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(ResFilePath));
        File.WriteAllLines(ResFilePath, m_lstRes.ToArray());
    }
}
