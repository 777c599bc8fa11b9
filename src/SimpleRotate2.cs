using UnityEngine;

/// <summary>
/// Spins once per second about Y; rotateAngle sets how far it turns in that second.
/// </summary>
public class SimpleRotate2 : MonoBehaviour {
	
	public float rotateAngle = 360.0f;             //調整用の360
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Repeat(Time.time,1) runs 0 to 1 each second, so 360 gives a full turn.
		transform.eulerAngles = new Vector3 (0, Mathf.Repeat(Time.time, 1) * rotateAngle, 0);	//eulerAngles -> 物体を回転させる
	}
}
