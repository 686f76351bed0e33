/*
 * Scrolls one material's texture by adding uvAnimationRate times deltaTime to a running offset
 * each LateUpdate.
 */
using UnityEngine;

public class uvAnimation : MonoBehaviour
{
    public string textureName = "_MainTex";
    public Vector2 uvAnimationRate = new Vector2(1.0f, 0.0f);
    public int materialIndex = 0;

    Vector2 uvOffset = Vector2.zero;

    void LateUpdate()
    {
        // The offset grows even while the renderer is disabled, and an out-of-range materialIndex
        // is skipped.
        uvOffset += (uvAnimationRate * Time.deltaTime);
        if (GetComponent<Renderer>().enabled)
        {
            if (GetComponent<Renderer>().materials.Length > materialIndex)
                GetComponent<Renderer>().materials[materialIndex].SetTextureOffset(textureName, uvOffset);
        }
    }
}
