/*
 * When this object is destroyed for any reason, it also destroys the object held in target.
 */
using UnityEngine;

public class ChainDelete : MonoBehaviour {
	
	public GameObject target;			//ドアのオブジェクトを格納する変数
	
	void OnDestroy()					//オブジェクトが消されたときに
	{
		Destroy(target);				//指定したオブジェクトを削除
	}
}
