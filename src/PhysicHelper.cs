using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Input and physics queries for the hot update, through the main camera.
/// </summary>
public class PhysicHelper
{
    public Touch[] GetTouchs()
    {
        Touch[] touches = new Touch[Input.touchCount];
        for (int i = 0; i < touches.Length; i++)
        {
            touches[i] = Input.GetTouch(i);
        }
        return touches;
    }

    public Vector3 GetInputMousePostion()
    {
        return Input.mousePosition;
    }

    public Vector3[] GetTouchPoss()
    {
        Vector3[] positions = new Vector3[Input.touchCount];
        for (int i = 0; i < positions.Length; i++)
        {
            positions[i] = Input.GetTouch(i).position;
        }
        return positions;
    }

    public bool GetMouseButtonDown(int button)
    {
        return Input.GetMouseButtonDown(button);
    }

    /// <summary>
    /// Every collider under the screen point, nearest first.
    /// </summary>
    public RaycastHit[] RaycastAll(Vector3 pos)
    {
        RaycastHit[] hits = Physics.RaycastAll(Camera.main.ScreenPointToRay(pos));
        System.Array.Sort(hits, (a, b) => a.distance.CompareTo(b.distance));
        return hits;
    }

    public GameObject[] GetGameObjectsByRayCastPos(Vector3 pos)
    {
        RaycastHit[] hits = RaycastAll(pos);
        List<GameObject> lstGo = new List<GameObject>();
        for (int i = 0; i < hits.Length; i++)
        {
            lstGo.Add(hits[i].collider.gameObject);
        }
        return lstGo.ToArray();
    }

    /// <summary>
    /// The nearest point on the navigation mesh, or the position itself when none is near.
    /// </summary>
    public Vector3 SamplePosition(Vector3 pos, float maxDistance, int areaMask)
    {
        NavMeshHit hit;
        return NavMesh.SamplePosition(pos, out hit, maxDistance, areaMask) ? hit.position : pos;
    }

    /// <summary>
    /// Where a ray from the origin first hits the layers, or the origin when it hits nothing.
    /// </summary>
    public Vector3 GetOrgPosition(Vector3 origin, Vector3 direction, float maxDistance, LayerMask layerMask)
    {
        RaycastHit hit;
        return Physics.Raycast(origin, direction, out hit, maxDistance, layerMask) ? hit.point : origin;
    }

    public bool PhysicsRayCast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
    {
        RaycastHit hit;
        return Physics.Raycast(origin, direction, out hit, maxDistance, layerMask);
    }
}
