/*
 * Activates target when an object tagged PushBlock enters this trigger; nothing here deactivates
 * it again.
 */
using UnityEngine;

public class StrageEvent : MonoBehaviour {
	//ドアが開いたりなんかするやつ
	
	public GameObject target;				//ドアなどなどのオブジェクトを格納する変数
	
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "PushBlock")	//もし、タグで指定した物体が触ったら、
		{
			target.SetActive(true);		//ドアなどを開ける
		}
	}
}
