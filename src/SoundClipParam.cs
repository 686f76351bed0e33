/// <summary>
/// What a SoundLoadtask was asked for, handed back with its clip.
/// </summary>
public class SoundClipParam
{
}
