/*
 * Button handlers for a skip control that raise skip-story or skip-echo events. When a label is
 * assigned, Start makes the sprite fully opaque and hides the label.
 */
using UnityEngine;

public class StorySkipLogic : MonoBehaviour
{
    public GameObject label;
    readonly int _count;

    void Start()
    {
        if (label)
        {
            GetComponent<UISprite>().alpha = 1;
            label.SetActive(false);
        }
    }

    public void OnSkipClick()
    {
    }

    //剧情跳过按钮
    public void OnSkipStoryClick()
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_SkipStory);
    }

    //回音跳过按钮
    public void OnSkipEchoClick()
    {
        // Passes this button and its label along with the event so the handler can act on them.
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_SkipEcho, gameObject, label);
    }
}
