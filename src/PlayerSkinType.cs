/// <summary>
/// How a player's skin is rendered.
/// </summary>
public enum PlayerSkinType
{
    Normal = 0,
}
