/// <summary>
/// Event names of the event reports.
/// </summary>
public static class Game_Event
{
    public const string EVENT_NAME_GAME_RESUME = "game_resume";
}
