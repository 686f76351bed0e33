// Stand-in for NGUI's UIAnchor and UIAtlas (outside code: a small working replacement, see
// README.md), with the members the project added to its NGUI (ExcuteUpdate, UpdateNpcChatAnchor,
// checkExternScreenNotLimit).
using System.Collections.Generic;
using UnityEngine;

/// <summary>Keeps an object at a side of its container widget, or of the screen.</summary>
public class UIAnchor : MonoBehaviour
{
    public enum Side
    {
        BottomLeft,
        Left,
        TopLeft,
        Top,
        TopRight,
        Right,
        BottomRight,
        Bottom,
        Center,
    }

    public delegate bool CheckExternScreenNotLimit();

    /// <summary>Set by the hot update; kept for it.</summary>
    public static CheckExternScreenNotLimit checkExternScreenNotLimit;

    public Camera uiCamera;
    public GameObject container;
    public Side side = Side.Center;
    public bool runOnlyOnce = true;

    static readonly Vector2[] s_Corners =
    {
        new Vector2(0f, 0f), new Vector2(0f, 0.5f), new Vector2(0f, 1f), new Vector2(0.5f, 1f), new Vector2(1f, 1f),
        new Vector2(1f, 0.5f), new Vector2(1f, 0f), new Vector2(0.5f, 0f), new Vector2(0.5f, 0.5f),
    };

    void Update()
    {
        UpdateAnchor();
    }

    public void UpdateAnchor()
    {
        Vector2 corner = s_Corners[(int)side];
        UIWidget widget = container != null ? container.GetComponent<UIWidget>() : null;
        if (widget != null)
        {
            Vector3 local = new Vector3((corner.x - 0.5f) * widget.width, (corner.y - 0.5f) * widget.height, 0f);
            transform.position = widget.transform.TransformPoint(local);
        }
        else
        {
            Camera cam = uiCamera != null ? uiCamera : UICamera.mainCamera;
            if (cam == null)
                return;
            Vector3 pos = cam.ViewportToWorldPoint(new Vector3(corner.x, corner.y, 0f));
            transform.position = new Vector3(pos.x, pos.y, transform.position.z);
        }
        if (runOnlyOnce)
            enabled = false;
    }

    /// <summary>Anchors now, whether or not the anchor still runs each frame.</summary>
    public void ExcuteUpdate()
    {
        UpdateAnchor();
    }

    /// <summary>Anchors an NPC's chat bubble now.</summary>
    public void UpdateNpcChatAnchor()
    {
        UpdateAnchor();
    }
}

public class UISpriteData
{
    public string name;
    public int x;
    public int y;
    public int width;
    public int height;
}

/// <summary>A sprite sheet: the sprites it holds, by name.</summary>
public class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();

    public UISpriteData GetSprite(string name)
    {
        return spriteList.Find(s => s.name == name);
    }
}
