using UnityEngine;

/// <summary>
/// Character model loading: the callback that the hot update hands in.
/// </summary>
public class CharModelLoadTask
{
    public delegate void LoadSingleFinish(string modelName, GameObject resObj, object param1, object param2, object param3);
}
