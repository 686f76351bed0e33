// Stand-in for NGUI's tweens and RealTime (outside code: a small working replacement, see
// README.md): a tween moves its value from "from" to "to" over its duration, frame by frame.
using UnityEngine;

public static class RealTime
{
    /// <summary>Seconds since the last frame, whatever the time scale.</summary>
    public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}

public abstract class UITweener : MonoBehaviour
{
    public delegate void TweenCallback(object obj);

    public float duration = 1f;
    public bool ignoreTimeScale = true;
    float m_Elapsed;

    /// <summary>How far the tween is, 0 to 1.</summary>
    public float tweenFactor { get { return duration > 0f ? Mathf.Clamp01(m_Elapsed / duration) : 1f; } }

    protected abstract void OnUpdate(float factor, bool isFinished);

    /// <summary>Starts the tween on the object: from where the value is, toward a target the caller sets.</summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null)
            comp = go.AddComponent<T>();
        comp.duration = duration;
        comp.m_Elapsed = 0f;
        comp.enabled = true;
        return comp;
    }

    void Update()
    {
        m_Elapsed += ignoreTimeScale ? RealTime.deltaTime : Time.deltaTime;
        bool finished = m_Elapsed >= duration;
        OnUpdate(tweenFactor, finished);
        if (finished)
            enabled = false;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;
    public bool updateTable;

    public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from * (1f - factor) + to * factor;
    }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale comp = Begin<TweenScale>(go, duration);
        comp.from = comp.value;
        comp.to = scale;
        if (duration <= 0f)
        {
            comp.value = scale;
            comp.enabled = false;
        }
        return comp;
    }
}
