/*
 * A one-shot trigger. On the first Player contact it sends ActionStart to each object in
 * ActionObj, flips the active state of each object in ApperObj, and destroys itself so it can't
 * fire again.
 */
using UnityEngine;

public class GetCardkeyActions_CS : MonoBehaviour {
	
	public GameObject[] ApperObj;		//出てくる物体格納用 -> クリスタルが入ってる
	public GameObject[] ActionObj;		//アクションを始める物体格納用 -> ドアが入ってる 
										//ドアはGameObject以下のオブジェクトで作成されてる
	
	public GameObject player;			//プレイヤー
	
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player")							//もし、プレイヤーが触ったら
		{	
			Debug.Log("aaa");							//デバッグ用
			
			for(int i = 0; i < ActionObj.Length; i++)	//指定してるオブジェクト全部にアクションスタートをさせる
			{
			ActionObj[i].SendMessage("ActionStart");		
			}
			for(int i = 0; i < ApperObj.Length; i++)	//指定してるオブジェクト全部
			{
				// Toggling means hidden objects appear and visible ones disappear; each object's
				// current state decides which.
				ApperObj[i].SetActive(!ApperObj[i].activeSelf);		//オブジェクトを逆にする？ＯＮＯＦＦで言うＯＦＦＯＮ
			}
			Destroy(gameObject);		//自分を消す
		}
		
	}
}
