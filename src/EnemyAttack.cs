/*
 * An enemy hit trigger that sends Damage with power to any Player-tagged collider that enters;
 * Health and Player_Controller on that object both react to it.
 */
using UnityEngine;

public class EnemyAttack : MonoBehaviour {
	
	public int power = 1;		//ダメージ量を決める変数
	

	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player")//もし敵のAI判定でPlayerタグのついたオブジェクトが入ったら
		{
			col.gameObject.SendMessage("Damage",power);		//当たったオブジェクトにDamage関数送る
			Debug.Log("aaa");								//デバッグ用
		}
	}
}
