/// <summary>
/// A sound clip a SoundLoadtask hands back.
/// </summary>
public class SoundClip
{
}
