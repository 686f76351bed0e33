using UnityEngine;

/// <summary>
/// Effect loading: the callback that the hot update hands in.
/// </summary>
public class EffectLoadTask
{
    public delegate void OnEffectLoad(EffectLoadTask vTask);

    public delegate void PlayEffectDelegate(GameObject effectObj, object param);
}
