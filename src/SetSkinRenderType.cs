/*
 * Component that only stores a PlayerSkinType value on its GameObject.
 */
using UnityEngine;

public class SetSkinRenderType : MonoBehaviour
{
    public PlayerSkinType SkinType;
}
