using UnityEngine;

/// <summary>
/// Loading a texture that is not for a UITexture: the callback that the hot update hands in.
/// </summary>
public class TextureNotUITextureLoadTask
{
    public delegate void OnTextureLoadDelegate(Texture tex, object param1, object param2, object param3);
}
