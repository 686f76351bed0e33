/*
 * Draws a fading trail of afterimages behind a moving object through a Ghost material on each mesh
 * renderer. Start gives every MeshRenderer and SkinnedMeshRenderer under the object a Ghost
 * material, reusing one whose shader name contains Ghost. Update records a position each time the
 * object moves more than 0.5 units from the last record, keeps at most four records, fades them,
 * and writes them to the shader's _Offset0..3 and _Alpha0..3 slots. OnDestroy zeros the alphas so
 * the trail vanishes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class Ghost : MonoBehaviour
{
    struct OffSet
    {
        public Vector3 pos;
        public float delay;
    }

    private void Start()
    {
        foreach (var render in gameObject.GetComponentsInChildren<Renderer>())
        {
            // if not mesh render and skinned mesh, skip it
            if (!(render is MeshRenderer || render is SkinnedMeshRenderer))
                continue;

            Material mat = isConatinsGhost(render);
            if (mat)
            {
                this.mats.Add(mat);
                continue;
            }

            // instanciate a new ghost mat
            mat = Instantiate(Resources.Load("Materials/Ghost")) as Material;
            // add the ghost mat
            int newMatsLen = render.materials.Length + 1;
            // The new array is one slot longer, so the Ghost material is appended after the
            // existing materials.
            Material[] mats = new Material[newMatsLen];
            for (int i = 0; i < render.materials.Length; i++)
            {
                mats[i] = render.materials[i];
            }
            // replace the mat texture with the original one, if not there will be an error
            if (mats.Length != 0)
            {
                // The Ghost material takes the first material's _MainTex so the afterimage shows
                // the same texture.
                mat.SetTexture("_MainTex", mats[0].GetTexture("_MainTex"));
            }
            // set the new mats
            mats[newMatsLen - 1] = mat;
            render.materials = mats;
            this.mats.Add(mat);
        }

    }

    Material isConatinsGhost(Renderer renderer)
    {
        for (int i = 0; i < renderer.materials.Length; i++)
        {
            Destroy(Instantiate(Resources.Load("Materials/Ghost")));
            //当前模型上有ghost材质，则返回当前材质
            if (renderer.materials[i].shader.name.Contains("Ghost"))
            {
                return renderer.materials[i];
            }
        }

        //没有Ghost材质，则返回没有空
        return null;
    }

    /// <summary>
    /// Up to four recorded positions, oldest first; each index matches one shader slot.
    /// </summary>
    List<OffSet> offsets = new List<OffSet>();   //偏移量记录
    List<Material> mats = new List<Material>();   //所有拥有的ghost材质
    private float delaySpeed = 3;

    void Update()
    {
        foreach (Material mat in mats)
        {
            // Clears all four slots first, so any slot with no record this frame stays invisible.
            for (int i = 0; i < 4; i++)
            {
                mat.SetFloat("_Alpha" + i, 0);
            }

            //更新ghost材质参数
            for (int i = 0; i < offsets.Count; i++)
            {
                // Offsets are relative to the current position, and alpha is half the remaining
                // delay, so a new record starts at 0.5.
                mat.SetVector("_Offset" + i, offsets[i].pos - transform.position);
                mat.SetFloat("_Alpha" + i, (offsets[i].delay / 2));
            }
        }

        //如果玩家移动，在这里计算偏移
        if (Vector3.Distance(transform.position, lastPos) > 0.5f)
        {
            //记录位置
            OffSet offset = new OffSet();
            offset.pos = transform.position;
            offset.delay = 1f;
            offsets.Add(offset);
            lastPos = transform.position;

            //达到数量限制后，移除最旧记录
            if (offsets.Count > 4)
            {
                offsets.RemoveAt(0);
            }
        }

        System.Collections.Generic.List<OffSet> needRemoveOffSets = new System.Collections.Generic.List<OffSet>();
        for (int i = 0; i < offsets.Count; i++)
        {
            if (offsets[i].delay >= 0)
            {
                var offset = offsets[i];
                // With delaySpeed 3, a record's delay falls from 1 to 0 in about a third of a
                // second.
                offset.delay -= (Time.deltaTime * delaySpeed);
                offsets[i] = offset;

                if (offsets[i].delay <= 0)
                {
                    needRemoveOffSets.Add(offset);
                }
            }
        }

        // Records are removed after the loop so the indices stay valid while decaying.
        foreach (var removeOff in needRemoveOffSets)
        {
            if (offsets.Contains(removeOff))
            {
                offsets.Remove(removeOff);
            }
        }
    }

    /// <summary>
    /// Position of the latest record; it starts at the zero vector, so the first frame records
    /// unless the object is within 0.5 of the origin.
    /// </summary>
    Vector3 lastPos;

    void OnDestroy()
    {
        foreach (Material mat in mats)
        {
            for (int i = 0; i < 4; i++)
            {
                mat.SetFloat("_Alpha" + i, 0);
            }
        }
    }
}
