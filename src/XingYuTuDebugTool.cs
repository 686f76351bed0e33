/*
 * Logs this object's direct children, one per line: DebugChildPos writes each local position as
 * "x,y" and DebugChildName writes each name.
 */
using GameCmd;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class XingYuTuDebugTool : MonoBehaviour
{

    public string 逗号分割自动换行 = "直接粘贴到excel既可";

    public int 测试占领星的id = 0;

    public void DebugChildPos()
    {
        StringBuilder str = new StringBuilder();
        for (int i = 0; i < transform.childCount; ++i)
        {
            // Only x and y are written; z is left out, and the order follows the sibling order.
            str.Append(transform.GetChild(i).transform.localPosition.x).Append(",")
                .Append(transform.GetChild(i).transform.localPosition.y).Append("\n");

        }

        Debug.Log(str);
    }

    public void DebugChildName()
    {
        StringBuilder str = new StringBuilder();
        for (int i = 0; i < transform.childCount; ++i)
        {
            str.Append(transform.GetChild(i).name).Append("\n");
        }
        Debug.Log(str);
    }

    public void OccupyStar()
    {
    }
}
