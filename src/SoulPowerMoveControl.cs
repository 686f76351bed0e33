/*
 * Moves a camera along its local y and spins the objects in m_HunHuans about y. Each can follow
 * drag deltas at once or animate toward a target each frame in Update. Point renderers are greyed,
 * lit, flashed or outlined by floor and point number, and all point methods map a floor and point
 * to an m_Renders index with the same formula. Drags and animations share IsStart, so the start
 * delegate fires once until an animation reaches its target; that clears IsStart and fires the end
 * delegate.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class SoulPowerMoveControl : MonoBehaviour
{
    public Camera m_Camera;
    public List<Renderer> m_Renders;
    public List<GameObject> m_HunHuans;

    /// <summary>
    /// Signature of the start and end callbacks set through SetDelegate.
    /// </summary>
    public delegate void SoulPowerDelegate();

    public bool IsActive = true;

    /// <summary>
    /// Camera animation speed in local units per second.
    /// </summary>
    private float m_MoveSpeed = 10;
    private float m_MoveDir = 1;
    private float m_MoveTargetY = 10;
    private bool m_IsCameraMoving;

    /// <summary>
    /// Drag scale and clamp for SetCameraPosY: each drag unit moves the camera 0.03, and the result
    /// stays between 9 and 43.
    /// </summary>
    private float m_SpeedRate = 0.03f;
    private float m_MaxY = 43;
    private float m_MinY = 9;
    /// <summary>
    /// True from the first drag or animation request until an animation finishes; only drags never
    /// clear it.
    /// </summary>
    private bool IsStart = false;
    private SoulPowerDelegate OnDelMoveStart;
    private SoulPowerDelegate OnDelMoveEnd;

    /// <summary>
    /// Degrees of ring spin per drag unit in SetFloorRotateY.
    /// </summary>
    private float m_SpeedRate2 = 0.1f;

    /// <summary>
    /// Ring index used by UpdateFloor; the rotate methods and SetStartPosition overwrite it.
    /// </summary>
    private int m_CurFloor;
    private float m_RotateSpeed = 50;
    private float m_RotateDir = 1;
    private float m_RotateTargetY;
    private bool m_IsFloorRotating;

    void Update()
    {
        UpdateCamera();
        UpdateFloor();
    }

    /// <summary>
    /// Needs m_Camera to be set, unlike the animated path. The camera moves opposite to the delta:
    /// from y 20, a delta of 100 gives 17, and 1000 would give -10, which is clamped to 9.
    /// </summary>
    public void SetCameraPosY(float y)
    {
        Vector3 cameraPos = m_Camera.transform.localPosition;
        cameraPos.y -= y * m_SpeedRate;
        if (cameraPos.y > m_MaxY)
        {
            cameraPos.y = m_MaxY;
        }
        else if(cameraPos.y < m_MinY)
        {
            cameraPos.y = m_MinY;
        }
        m_Camera.transform.localPosition = cameraPos;
        if (!IsStart)
        {
            if (null != OnDelMoveStart)
                OnDelMoveStart();
            IsStart = true;
        }
    }

    public void CameraMoveTo()
    {
    }

    /// <summary>
    /// Only records the target and direction, and UpdateCamera does the moving. The direction is -1
    /// when the camera is above the target, otherwise 1. The target is not clamped to the drag
    /// range.
    /// </summary>
    public void CameraMoveTo(float y)
    {
        if (m_Camera == null)
        {
            return;
        }

        m_IsCameraMoving = true;
        m_MoveTargetY = y;
        m_MoveDir = m_Camera.transform.localPosition.y > m_MoveTargetY ? -1 : 1;
        if (!IsStart)
        {
            if (null != OnDelMoveStart)
                OnDelMoveStart();
            IsStart = true;
        }
    }

    /// <summary>
    /// 更新摄像机
    /// </summary>
    void UpdateCamera()
    {
        if (m_Camera == null)
        {
            return;
        }

        if (m_IsCameraMoving)
        {
            var dY = m_MoveSpeed*m_MoveDir*Time.deltaTime;
            var cPos = m_Camera.transform.localPosition;
            // Each step is 10 * dir * deltaTime. The move stops and snaps to the target when the
            // step lands within 0.01 of it or when the remaining distance has the sign of the
            // direction (an overshoot). Example: going from y 12 to 10 at dt 0.1 first steps to
            // 11, then 11 - 1 - 10 = 0 stops it at 10.
            var dTargetDis = cPos.y + dY - m_MoveTargetY;
            var dDis = dTargetDis > 0 ? 1 : -1;
            if (Mathf.Abs(dTargetDis) <= 0.01 || dDis*m_MoveDir > 0)
            {
                m_IsCameraMoving = false;
                cPos.y = m_MoveTargetY;
                // Clearing IsStart lets the next drag or animation fire the start delegate again.
                IsStart = false;
                if (null != OnDelMoveEnd)
                    OnDelMoveEnd();
            }
            else
            {
                cPos.y = cPos.y + dY;
            }
            m_Camera.transform.localPosition = cPos;
        }
    }

    /// <summary>
    /// 设置层
    /// </summary>
    /// <param name="nCurFloor"></param>
    /// <param name="x"></param>
    public void SetFloorRotateY(int nCurFloor, float x)
    {
        // Floors at or past the ring count are ignored.
        if (nCurFloor >= m_HunHuans.Count)
        {
            return;
        }
        m_CurFloor = nCurFloor;

        // Rebuilds the rotation from y alone, which drops any x or z tilt. A drag of 50 turns the
        // ring by -5 degrees.
        var rotate = new Vector3(0, m_HunHuans[nCurFloor].transform.localRotation.eulerAngles.y, 0);
        rotate.y -= x*m_SpeedRate2;
        m_HunHuans[nCurFloor].transform.localRotation = Quaternion.Euler(rotate);

        if (!IsStart)
        {
            if (null != OnDelMoveStart)
                OnDelMoveStart();
            IsStart = true;
        }
    }


    public void FloorRotateTo(int nCurFloor, float y)
    {
        if (nCurFloor >= m_HunHuans.Count)
        {
            return;
        }
        m_IsFloorRotating = true;
        m_CurFloor = nCurFloor;
        m_RotateTargetY = y;
        // Direction comes from a plain numeric comparison of the current angle with the target.
        // For example, going from 350 to 10 gives -1, a turn down through 340 degrees.
        m_RotateDir = m_HunHuans[m_CurFloor].transform.localRotation.eulerAngles.y%360 > m_RotateTargetY ? -1 : 1;
        if (!IsStart)
        {
            if (null != OnDelMoveStart)
                OnDelMoveStart();
            IsStart = true;
        }
    }

    /// <summary>
    /// 更新层
    /// </summary>
    void UpdateFloor()
    {
        // Runs every frame, so m_HunHuans must be assigned even when no ring is animating.
        if (m_CurFloor >= m_HunHuans.Count)
        {
            return;
        }
        
        if (m_IsFloorRotating)
        {
            // Uses the same step-and-snap rule as UpdateCamera, at m_RotateSpeed degrees per
            // second.
            var dY = m_RotateSpeed * m_RotateDir * Time.deltaTime;
            var cRotate = new Vector3(0, m_HunHuans[m_CurFloor].transform.localRotation.eulerAngles.y % 360, 0);
            var dTargetDis = cRotate.y + dY - m_RotateTargetY;
            var dDis = dTargetDis > 0 ? 1 : -1;
            if (Mathf.Abs(dTargetDis) <= 0.01 || dDis*m_RotateDir > 0)
            {
                m_IsFloorRotating = false;
                cRotate.y = m_RotateTargetY;
                IsStart = false;
                if (null != OnDelMoveEnd)
                    OnDelMoveEnd();
            }
            else
            {
                cRotate.y = cRotate.y + dY;
            }
            m_HunHuans[m_CurFloor].transform.localRotation = Quaternion.Euler(cRotate);
        }
    }

    /// <summary>
    /// 设置起始点
    /// </summary>
    /// <param name="nCurFloor"></param>
    /// <param name="x"></param>
    /// <param name="y"></param>
    public void SetStartPosition(int nCurFloor, float x, float y)
    {
        // Jumps straight to the given angle and height with no animation, delegates or bounds
        // check, and stores both as the rotate and move targets.
        m_CurFloor = nCurFloor;
        m_RotateTargetY = x;
        m_MoveTargetY = y;
        var rotate = new Vector3(0, m_RotateTargetY, 0);
        m_HunHuans[m_CurFloor].transform.localRotation = Quaternion.Euler(rotate);

        var cameraPos = new Vector3(m_Camera.transform.localPosition.x, m_MoveTargetY, m_Camera.transform.localPosition.z);
        m_Camera.transform.localPosition = cameraPos;
    }

    /// <summary>
    /// 点状态
    /// </summary>
    /// <param name="nFloor"></param>
    /// <param name="nPoint"></param>
    /// <param name="nState">0: active, 1: have, 2: no, 3:jilian</param>
    public void SetSoulPointState(int nFloor, int nPoint, int nState)
    {
        // Points 0 to 4 map to nFloor * 5 + nPoint, so floor 2 point 3 is 13. Higher points map to
        // 24 + nFloor * 2 + (nPoint - 4), so floor 2 point 6 is 30. Indexes past m_Renders are
        // ignored.
        var index = 0;
        if (nPoint > 4)
        {
            index = 24 + nFloor * 2 + (nPoint - 4);
        }
        else
        {
            index = nFloor*5 + nPoint;
        }

        if (index < m_Renders.Count)
        {
            // Effect/Normal must exist under the renderer, because it is fetched before the state
            // is examined.
            var effectGo = m_Renders[index].transform.Find("Effect/Normal").gameObject;
            // States 0 to 3 clear the grey value and show the normal effect, 4 and 5 grey the
            // point and hide the effect, and any other state changes nothing.
            switch (nState)
            {
                case 0:
                    m_Renders[index].material.SetFloat("_GrayRange", 0);
                    effectGo.SetActive(true);
                    break;
                case 1:
                case 2:
                case 3:
                    m_Renders[index].material.SetFloat("_GrayRange", 0);
                    effectGo.SetActive(true);
                    break;
                case 4:
                    m_Renders[index].material.SetFloat("_GrayRange", 1);
                    effectGo.SetActive(false);
                    break;
                case 5:
                    m_Renders[index].material.SetFloat("_GrayRange", 1);
                    effectGo.SetActive(false);
                    break;
            }
        }
    }

    /// <summary>
    /// 设置灵坛点状态（类型，技能数）
    /// </summary>
    /// <param name="nFloor"></param>
    /// <param name="nPoint"></param>
    /// <param name="nState"></param>
    /// <param name="nJie"></param>
    public void SetSoulPointState(int nFloor, int nPoint, int nState, int nJie)
    {
        var index = 0;
        if (nPoint > 4)
        {
            index = 24 + nFloor * 2 + (nPoint - 4);
        }
        else
        {
            index = nFloor * 5 + nPoint;
        }
        // Sets how many Effect/Normal children to show: nJie of 6 or more gives 3, 3 to 5 gives 2,
        // 0 to 2 gives 1, and a negative value gives 0. With nJie 4, children 0 and 1 are shown
        // and every later child is hidden.
        var jieNum = 0;
        if (nJie >= 6)
        {
            jieNum = 3;
        }
        else if (nJie >= 3)
        {
            jieNum = 2;
        }
        else if (nJie >= 0)
        {
            jieNum = 1;
        }

        if (index < m_Renders.Count)
        {
            var effectGo = m_Renders[index].transform.Find("Effect/Normal").gameObject;
            // Unlike the three-argument overload, states 0 to 3 here also set child visibility.
            // States 4 and 5 hide the whole effect and leave the children as they were.
            switch (nState)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    m_Renders[index].material.SetFloat("_GrayRange", 0);
                    effectGo.SetActive(true);
                    for (var i = 0; i < effectGo.transform.childCount; i++)
                    {
                        if (i < jieNum)
                        {
                            effectGo.transform.GetChild(i).gameObject.SetActive(true);
                        }
                        else
                        {
                            effectGo.transform.GetChild(i).gameObject.SetActive(false);
                        }
                    }
                    break;
                case 4:
                    m_Renders[index].material.SetFloat("_GrayRange", 1);
                    effectGo.SetActive(false);
                    break;
                case 5:
                    m_Renders[index].material.SetFloat("_GrayRange", 1);
                    effectGo.SetActive(false);
                    break;
            }
        }
    }

    /// <summary>
    /// 设置提升点效果，激活，提升，突破
    /// </summary>
    /// <param name="nFloor"></param>
    /// <param name="nPoint"></param>
    /// <param name="nState"></param>
    public void ShowEffect(int nFloor, int nPoint, int nState)
    {
        var index = 0;
        if (nPoint > 4)
        {
            index = 24 + nFloor * 2 + (nPoint - 4);
        }
        else
        {
            index = nFloor * 5 + nPoint;
        }

        if (index < m_Renders.Count)
        {
            var go = m_Renders[index].transform;
            // Each effect is switched off and then on, so its components get OnDisable and
            // OnEnable even when it was already active. State 0 uses JiHuo, 1 uses LevelUp, 2 uses
            // JieUp, and any other state does nothing.
            switch (nState)
            {
                case 0:
                    var effectGo = go.Find("Effect/JiHuo").gameObject;
                    effectGo.SetActive(false);
                    effectGo.SetActive(true);
                    break;
                case 1:
                    var effectGo1 = go.Find("Effect/LevelUp").gameObject;
                    effectGo1.SetActive(false);
                    effectGo1.SetActive(true);
                    break;
                case 2:
                    var effectGo2 = go.Find("Effect/JieUp").gameObject;
                    effectGo2.SetActive(false);
                    effectGo2.SetActive(true);
                    break;
            }
        }
    }

    /// <summary>
    /// The selected renderer and the Fresnel values it had before it was highlighted; these values
    /// are restored when the selection moves.
    /// </summary>
    private Renderer m_Select = null;
    private float m_FresnelSize = 10;
    private float m_FresnelPower;
    private Color m_FresnelColor = Color.black;
    /// <summary>
    /// 设置选中的特效
    /// </summary>
    /// <param name="nFloor"></param>
    /// <param name="nPoint"></param>
    public void SetSelectEffect(int nFloor, int nPoint)
    {
        // Restores the previous selection to its saved look before taking a new one. On the first
        // call nothing has been saved yet.
        if (m_Select != null)
        {
            m_Select.material.SetFloat("_FresnelSize", m_FresnelSize);
            m_Select.material.SetFloat("_FresnelPower", m_FresnelPower);
            m_Select.material.SetColor("_FresnelColor", m_FresnelColor);
        }

        var index = 0;
        if (nPoint > 4)
        {
            index = 24 + nFloor*2 + (nPoint - 4);
        }
        else
        {
            index = nFloor * 5 + nPoint;
        }
        // If the index is out of range, the old renderer stays in m_Select with its saved values,
        // so the next call restores it again.
        if (index < m_Renders.Count)
        {
            m_Select = m_Renders[index];
            m_FresnelSize = m_Select.material.GetFloat("_FresnelSize");
            m_FresnelPower = m_Select.material.GetFloat("_FresnelPower");
            m_FresnelColor = m_Select.material.GetColor("_FresnelColor");

            // The highlight depends only on the point number: 0 to 2, 3 to 4, 5, and 6 each get
            // their own size, power and colour. Any other point keeps its saved look but still
            // counts as selected.
            switch (nPoint)
            {
                case 0:
                case 1:
                case 2:
                    m_Select.material.SetFloat("_FresnelSize", 4);
                    m_Select.material.SetFloat("_FresnelPower", 10);
                    m_Select.material.SetColor("_FresnelColor", new Color(255 / 255f, 167 / 255f, 109 / 255f));
                    break;
                case 3:
                case 4:
                    m_Select.material.SetFloat("_FresnelSize", 3);
                    m_Select.material.SetFloat("_FresnelPower", 3);
                    m_Select.material.SetColor("_FresnelColor", new Color(255 / 255f, 209 / 255f, 131 / 255f));
                    break;
                case 5:
                    m_Select.material.SetFloat("_FresnelSize", 3);
                    m_Select.material.SetFloat("_FresnelPower", 3);
                    m_Select.material.SetColor("_FresnelColor", new Color(255 / 255f, 223 / 255f, 172 / 255f));
                    break;
                case 6:
                    m_Select.material.SetFloat("_FresnelSize", 3);
                    m_Select.material.SetFloat("_FresnelPower", 10);
                    m_Select.material.SetColor("_FresnelColor", new Color(255 / 255f, 209 / 255f, 134 / 255f));
                    break;
            }
        }
    }

    /// <summary>
    /// 设置代理
    /// </summary>
    /// <param name="start"></param>
    /// <param name="end"></param>
    public void SetDelegate(SoulPowerDelegate start, SoulPowerDelegate end)
    {
        // A new call replaces both callbacks. Either may be null, because every call site checks
        // before invoking.
        OnDelMoveStart = start;
        OnDelMoveEnd = end;
    }
}
