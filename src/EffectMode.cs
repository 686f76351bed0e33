/// <summary>
/// Effect quality tiers; the lowest, 0, is never toggled.
/// </summary>
public enum EffectMode
{
    Low = 0,
    Medium = 1,
    High = 2,
}
