using UnityEngine;

/// <summary>
/// The player's saved settings, kept in PlayerPrefs.
/// </summary>
public static class GfxPlayerPrefsData
{
    public static int EffectMode
    {
        get { return PlayerPrefs.GetInt("EffectMode", (int)global::EffectMode.High); }
    }

    /// <summary>
    /// 0 no shadow, 1 the main player's, 2 with logic objects and NPCs.
    /// </summary>
    public static int SettingShadow
    {
        get { return PlayerPrefs.GetInt("SettingShadow", 2); }
    }

    public static int JoyStickSet
    {
        get { return PlayerPrefs.GetInt("JoyStickSet", 0); }
    }

    public static bool IsSet3DView
    {
        get { return PlayerPrefs.GetInt("IsSet3DView", 0) == 1; }
    }

    public static int CombatShakeCamera
    {
        get { return PlayerPrefs.GetInt("CombatShakeCamera", 0); }
    }
}
