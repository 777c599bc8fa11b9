/*
 * Each time a Player enters, target flips between active and inactive.
 */
using UnityEngine;

public class SwichEvent : MonoBehaviour {
	public GameObject target;
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player")
		{
			target.SetActive(!target.activeSelf);
		}
	}
}
