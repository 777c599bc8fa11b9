/*
 * When a collider with the same tag as the Player-tagged object enters this trigger, it sends
 * message to LightTarget with wait4Event as the argument.
 */
using UnityEngine;

public class PlayerSearch : MonoBehaviour {
	
	public GameObject searchTarget;
	public GameObject LightTarget;
	
	public string message;					//LightTargetに返すメッセージを入れる変数
	public float wait4Event;				//時間指定用の変数
	
	void Start () {
		// Start overwrites any Inspector value; only this object's tag is used in the trigger
		// check.
		searchTarget = GameObject.FindWithTag("Player");		//変数にplayerタグのオブジェクトを入れる
	}
	
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider col)//トリガーイベントへ侵入したら
	{
		if(col.tag == searchTarget.tag)//もし指定したタグ属性がついた物体はColliderからタグをとってくる
		{													//Colliderから以下のタグをとってくることが出来る。
			LightTarget.SendMessage(message,wait4Event);	//LightTargetにメッセージを送る「メッセージと時間」
		}
	}
}
