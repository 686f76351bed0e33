using UnityEngine;

/// <summary>
/// Taking a photo: the callback that the hot update hands in.
/// </summary>
public class TakePhotoEventListener
{
    public delegate void TakePhotoFinishDelegate(byte[] rawBytes, byte[] pngBytes, Texture2D vPngTexture);
}
