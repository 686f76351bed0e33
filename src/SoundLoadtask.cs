/// <summary>
/// Sound loading: the callback that the hot update hands in.
/// </summary>
public class SoundLoadtask
{
    public delegate void GetSoundClipDelegate(SoundClip soundClip, SoundClipParam param);
}
