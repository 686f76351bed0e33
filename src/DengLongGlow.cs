using UnityEngine;

/// <summary>
/// A lantern glow, shown only in the High and Medium effect modes.
/// </summary>
public class DengLongGlow : MonoBehaviour
{
    void Awake()
    {
        EffectSettingManager.Instance.AddDengLongGlow(this);
        EffectMode mode = EffectSettingManager.Instance.CurrentSetting;
        gameObject.SetActive(mode == EffectMode.High || mode == EffectMode.Medium);
    }

    void OnDestroy()
    {
        EffectSettingManager.Instance.RemoveDengLongGlow(this);
    }
}
