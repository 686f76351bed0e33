using UnityEngine;

/// <summary>
/// The categories of OutLog.
/// </summary>
public static class LogType
{
    public const int RES = 1;
}

/// <summary>
/// The project's log, each line with its category.
/// </summary>
public static class OutLog
{
    public static void Log(int nLogType, params object[] args)
    {
        Debug.Log("[OutLog " + nLogType + "] " + string.Concat(args));
    }
}
