using UnityEngine;

public class BulletController : MonoBehaviour {
	
	public int daamge = 1;				//ダメージ量を決める変数
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision col)
	{
		// Bullets skip the player so a shot cannot hurt whoever fired it.
		if(col.gameObject.tag != "Player")
		{
		// Objects without a Damage method are hit silently because no receiver is required.
		col.gameObject.SendMessage("Damage", daamge, SendMessageOptions.DontRequireReceiver);	
		}
	}
}
