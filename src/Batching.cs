/*
 * Combines this object's child meshes into static batches once, on Awake.
 */
using UnityEngine;

public class Batching : MonoBehaviour 
{
	void Awake()
	{
		StaticBatchingUtility.Combine(this.gameObject);
	}

	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}
	
}
