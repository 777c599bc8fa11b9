using UnityEngine;

/// <summary>
/// Sends ActionStart to startTarget once, then removes itself.
/// </summary>
public class StartFlagArea : MonoBehaviour {
	
	public GameObject startTarget;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player")
		{
		startTarget.SendMessage("ActionStart");
		Destroy(gameObject);
		} 
	}
}
