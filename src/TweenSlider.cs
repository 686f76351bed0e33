using UnityEngine;

/// <summary>
/// Tweens the slider on its object from one value to another.
/// </summary>
public class TweenSlider : UITweener
{
    public float from = 0f;
    public float to = 1f;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        UISlider slider = GetComponent<UISlider>();
        if (slider != null)
        {
            slider.value = Mathf.Lerp(from, to, factor);
        }
    }
}
