using UnityEngine;

/// <summary>
/// The idle power-saving mode of the main camera: it draws nothing while on, and ResetCamera puts
/// back what it drew.
/// </summary>
public class PowerSavingModel : MonoBehaviour
{
    public static int MaxLvlForAutoMission = 0;

    public float SceneWaitTime = 0f;
    public bool IsAnyInput = false;

    private int m_nSavedCullingMask = 0;
    private bool m_bIsSaving = false;

    public void SetCameraPowerSaving(bool bSaving)
    {
        if (!bSaving)
        {
            ResetCamera();
            return;
        }
        Camera camera = Camera.main;
        if (camera == null || m_bIsSaving)
        {
            return;
        }
        m_nSavedCullingMask = camera.cullingMask;
        camera.cullingMask = 0;
        m_bIsSaving = true;
    }

    public void ResetCamera()
    {
        Camera camera = Camera.main;
        if (camera == null || !m_bIsSaving)
        {
            return;
        }
        camera.cullingMask = m_nSavedCullingMask;
        m_bIsSaving = false;
    }
}
