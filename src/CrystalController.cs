/*
 * A pickup trigger: when a Player-tagged collider enters, it sends AddCrystal to that object,
 * removes itself, and spawns getEffect at its own spot for one second.
 */
using UnityEngine;

public class CrystalController : MonoBehaviour {
	
	public GameObject getEffect;

	void OnTriggerEnter (Collider col) {		//入ってきたらクリスタルの個数をプラス１して、エフェクト発生
		if(col.tag=="Player"){			//もし、プレイヤーが触ったら
			col.gameObject.SendMessage("AddCrystal");		//当たったオブジェクトにAddCristalをつけて送る
			// Destroy only takes effect at the end of the frame, so the lines below can still read
			// this object's position.
			Destroy(gameObject);									//自分を消す
			GameObject fx = Instantiate(getEffect) as GameObject;	//指定したオブジェクトをfxに生成させる
			fx.transform.position = transform.position;				//生成されたオブジェクトの位置を、自分のオブジェクトの位置に設定する
			Destroy(fx,1);											//fxを1f秒後に消す
		}
	}
}
