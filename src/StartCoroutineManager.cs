using UnityEngine;

/// <summary>
/// Runs coroutines for classes that are not MonoBehaviours; the start creates it.
/// </summary>
public class StartCoroutineManager : MonoBehaviour
{
    public static StartCoroutineManager inst;

    void Awake()
    {
        inst = this;
        DontDestroyOnLoad(gameObject);
    }
}
