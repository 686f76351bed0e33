using UnityEngine;

/// <summary>
/// The callbacks of UI loading.
/// </summary>
public class UILoadTask
{
    public delegate void OnOpenUIDelegate(bool bSuccess, object[] param);

    public delegate void OnLoadUIItemDelegate(GameObject resItem, object param1);
}
