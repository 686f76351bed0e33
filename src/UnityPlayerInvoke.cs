/*
 * Exposes the component through a static Instance once Unity calls Start, keeps its GameObject
 * alive across scene loads, and on every frame invokes whatever handlers are attached to
 * ActUpdate. It also holds static boolean switches, all defaulting to true and settable only from
 * inside the assembly; this class never reads them.
 */
using System;
using UnityEngine;

public class UnityPlayerInvoke : MonoBehaviour
{
    /// <summary>
    /// Stays null until Start runs, and each later Start on another instance overwrites it, so
    /// Instance returns the most recently started component.
    /// </summary>
    private static UnityPlayerInvoke m_sInstance = null;
    public static UnityPlayerInvoke Instance
    {
        get
        {
            return m_sInstance;
        }
    }

    /// <summary>
    /// Handlers are combined with +=; if one throws, the remaining handlers are skipped for that
    /// frame.
    /// </summary>
    public Action ActUpdate;

    void Start()
    {
        m_sInstance = this;
        // Keeps the whole GameObject alive, so Update and ActUpdate keep running after scene
        // changes.
        DontDestroyOnLoad(this.gameObject);
    }
    void Update()
    {
        // With no handlers attached, the delegate is null, and invoking it would throw.
        if (ActUpdate != null)
        {
            ActUpdate();
        }
    }

    public static bool IsPoolUpdate { get; internal set; } = true;
    public static bool IsCameraLateUpdate { get; internal set; } = true;
    public static bool IsWuhunCheck { get; internal set; } = true;
    public static bool IsSoundUpdate { get; internal set; } = true;
    public static bool IsDelaItemDel { get; internal set; } = true;
    public static bool IsProcessInput { get; internal set; } = true;
    public static bool IsAutoPath { get; internal set; } = true;
    public static bool IsMissionUpdate { get; internal set; } = true;
    public static bool IsWeatherUpdate { get; internal set; } = true;
    public static bool IsMapAutoPath { get; internal set; } = true;
    public static bool IsEffectManager { get; internal set; } = true;
    public static bool IsObjUpdate { get; internal set; } = true;
    public static bool IsNetworkTick { get; internal set; } = true;
    public static bool IsActiveScene { get; internal set; } = true;
    public static bool IsRedUpdate { get; internal set; } = true;
    public static bool IsUIUpdate { get; internal set; } = true;
    public static bool IsFrameCheck { get; internal set; } = true;
    public static bool IsShowUI { get; internal set; } = true;
    public static bool IsUseThread { get; internal set; } = true;
    public static bool IsUICamera { get; internal set; } = true;
    public static bool IsMainCamera { get; internal set; } = true;
}
