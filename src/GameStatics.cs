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

    /// <summary>
    /// Reports a step of the device's activation; 100 is the activate-game step.
    /// </summary>
    public static void DeviceActivationMonitor(int nStep)
    {
        BingoReportLog("device activation step:" + nStep);
    }
}
