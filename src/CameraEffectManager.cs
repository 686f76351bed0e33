using UnityEngine;

/// <summary>
/// The main camera's effect holder.
/// </summary>
public class CameraEffectManager : MonoBehaviour
{
}
