using UnityEngine;

/// <summary>
/// Animation loading: the callback that the hot update hands in.
/// </summary>
public class AnimationLoadTask
{
    public delegate void OnAnimationLoad(string animaName, AnimationClip clip, int nId, bool bFirstTime, string path);
}
