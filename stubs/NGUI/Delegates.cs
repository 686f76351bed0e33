// Stand-in for the NGUI components whose callback types the delegate convertors name (outside
// code: a small working replacement, see README.md); nothing else of them is used.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);
}

public class UIScrollView : MonoBehaviour
{
    public delegate void OnDragNotification();
}

public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);
}

public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);
}

public class UIDragScrollView : MonoBehaviour
{
    public delegate bool Callback<T>(T param);
}
