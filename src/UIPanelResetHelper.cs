/*
 * Saves a panel's clip offset and local position at construction; ResetScroll restores both and
 * starts a strength-8 SpringPanel toward the restored position.
 */
using UnityEngine;
using GameCmd;

/*
 * UIPanel重设执行类
 */
public class UIPanelResetHelper
{
    UIPanel    _panel;    
    Vector2    _initPanelClipOffset;
    Vector3    _initPanelLocalPos;

    // constructor
    public UIPanelResetHelper ( UIPanel uiPanel ) 
    {
        _panel = uiPanel;
        _initPanelClipOffset = _panel.clipOffset;
        _initPanelLocalPos   = _panel.cachedTransform.localPosition;
    }

    public void ResetScroll ()
    {
        _panel.clipOffset = _initPanelClipOffset;
        _panel.cachedTransform.localPosition = _initPanelLocalPos;
        // SpringPanel.Begin retargets any spring already moving the panel to this position.
        SpringPanel.Begin (_panel.gameObject, _panel.cachedTransform.localPosition, 8f);
    }
}
