using UnityEngine;

/// <summary>
/// Holds a reference to a ghost object; no behaviour runs here.
/// </summary>
public class HorrorHeadDestroyArea : MonoBehaviour {
	
	public GameObject DestroyObj;					//プレハブになってる天井から生成される幽霊を格納する変数
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
