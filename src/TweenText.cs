/// <summary>
/// Counts the number in the label on its object from one value to another.
/// </summary>
public class TweenText : UITweener
{
    public long from = 0;
    public long to = 0;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        UILabel label = GetComponent<UILabel>();
        if (label != null)
        {
            label.text = (from + (long)((to - from) * (double)factor)).ToString();
        }
    }
}
