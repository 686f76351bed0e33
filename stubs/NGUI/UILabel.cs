// Stand-in for NGUI's UILabel (outside code: a small working replacement, see README.md).
public class UILabel : UnityEngine.MonoBehaviour
{
    public string text = "";
}
