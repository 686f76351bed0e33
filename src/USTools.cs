/*
 * Recursively assigns one layer to a GameObject and every descendant.
 */
using UnityEngine;

public class USTools  {

    public static void ChangeLayers(GameObject go, int layer)
    {
        go.layer = layer;
        foreach (Transform tr in go.transform)
        {
            ChangeLayers(tr.gameObject, layer);
        }
    }
}
