/*
 * Watches its trigger for colliders tagged searchTag. Every physics step one stays inside, it
 * sends message with the detected object, then message2, to messageTarget. When that collider
 * leaves, it sends message3.
 */
using UnityEngine;

public class SearchObject : MonoBehaviour {
	
	public GameObject messageTarget;			//メッセージを送るオブジェクト

	public string message;						//発見したときに送るメッセージを入れる変数
	
	public string message2 = "ChangeMotion";	//さらに追加する時の変数初期値
	
	public string message3 = "ChangeMotion2Idle";//トリガーイベントから出たら送るメッセージを入れる変数
	
	public string searchTag = "Player";			//サーチするタグ属性を指定する変数
	
	/// <summary>
	/// OnTriggerStay fires every physics step, so with EnemyController's receivers, ChangeMotion
	/// keeps resetting the idle timer while the player is inside.
	/// </summary>
	void OnTriggerStay(Collider col)//トリガーイベントが入ったら
	{
		if (col.tag == searchTag)	//もし、当たったオブジェクトのタグ属性がsearchTagのものだったら↓
		{
			messageTarget.SendMessage(message, col.gameObject);		//(動作させたいオブジェクト)に(messageのメッセージ、
																	//トリガーイベントに引っ掛けたオブジェクト)
			messageTarget.SendMessage(message2);					//(動作させたいオブジェクト)に(messageのメッセージ)
		}
	}
	void OnTriggerExit(Collider col)//もしトリガーイベントから出たら
	{
		if(col.tag == searchTag)	//もし、返ってきたオブジェクトのタグがsearchTagだったら↓
		{
			messageTarget.SendMessage(message3);					//(動作させたいオブジェクト)に(message3のメッセージ)
		}
	}
}
