// Stand-in for NGUI's buttons (outside code: a small working replacement, see README.md).
public class UIWidgetContainer : UnityEngine.MonoBehaviour
{
}

public class UIButton : UIWidgetContainer
{
}
