/*
 * Destroys destroyTarget only when that exact object enters this trigger, not any object with a
 * matching tag.
 */
using UnityEngine;

public class DestroyObj : MonoBehaviour {
	
	public GameObject destroyTarget;
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject == destroyTarget)
		{
			Destroy(destroyTarget);
		}
	}
}
