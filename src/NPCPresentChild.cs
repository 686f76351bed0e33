/*
 * Draws a coloured scene-view cube at a set height above its object; SetHeight and SetColor change
 * where and how it is drawn.
 */
using UnityEngine;


public class NPCPresentChild : MonoBehaviour
{
	public Vector3  m_cubeSize = new Vector3( 1f,1f,1f);//怪物方块的大小
    float m_height = 20;//怪物肩膀距离地面的高度
    Color m_color = Color.yellow;
   
	Vector3 m_localPosCache;
	void OnDrawGizmos ()
	{
         m_localPosCache = this.transform.position;
         m_localPosCache.y += m_height;
        Gizmos.color = m_color;
        Gizmos.DrawCube (m_localPosCache, m_cubeSize);
    }

    public void SetHeight(float h)
    {
        m_height = h;
    }

    public void SetColor(Color color)
    {
        m_color = color;
    }
}
