/// <summary>
/// Texture loading: the callback that the hot update hands in.
/// </summary>
public class TexutrueLoadTask
{
    public delegate void OnTexutrueLoad();
}
