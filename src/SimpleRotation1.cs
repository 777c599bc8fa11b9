using UnityEngine;

/// <summary>
/// Spins one full turn per second about Y.
/// </summary>
public class SimpleRotation1 : MonoBehaviour {
	



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.eulerAngles = new Vector3 (0, Mathf.Repeat(Time.time, 1) * 360, 0);  //eulerAngles -> 物体を回転させる
	}
}
