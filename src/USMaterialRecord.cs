/*
 * Stores material and mesh paths and a mesh name as inspector data only.
 */
using UnityEngine;

public class USMaterialRecord : MonoBehaviour {

	public string MaterialPath;
	public string MeshPath;
	public string MeshName;
}
