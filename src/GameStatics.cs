using UnityEngine;

/// <summary>
/// Report lines for the operations log.
/// </summary>
public static class GameStatics
{
    public static void BingoReportLog(string strLog)
    {
        Debug.Log("[BingoReport] " + strLog);
    }
}
