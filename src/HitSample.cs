using UnityEngine;

public class HitSample : MonoBehaviour {
	
	public string target = "Player";	//Playerタグがついたオブジェクトが触れたとき
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Logs every trigger entry, then removes itself only for the target tag.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		Debug.Log("aaa");				//デバッグ用
		if(col.tag == target)
		{
			Destroy (gameObject);		//この文が入ってるオブジェクトを削除
		}
	}
}
