using UnityEngine;

/// <summary>
/// The device's battery, as the iOS status bar shows it.
/// </summary>
public class PhoneInfoLogicHelper
{
    public int GetiOSBatteryState()
    {
        return (int)SystemInfo.batteryStatus;
    }

    public float GetiOSBatteryLevel()
    {
        return SystemInfo.batteryLevel;
    }
}
