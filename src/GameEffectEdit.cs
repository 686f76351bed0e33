using UnityEngine;

public class GameEffectEdit : MonoBehaviour
{
    public EffectMode Setting = EffectMode.Medium;

    private void Awake()
    {
        EffectSettingManager.Instance.CurrentSetting = Setting;
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame so editing Setting in the Inspector during play reapplies the mode.
        if (EffectSettingManager.Instance.CurrentSetting != Setting)
        {
            EffectSettingManager.Instance.CurrentSetting = Setting;
        }
    }
}
