using UnityEngine;

/// <summary>
/// Once ActionStart is received, the object toggles its own active state every frame.
/// </summary>
public class BllodApperScript : MonoBehaviour {
	
	public bool flag = false;			//actionStartをされたかどうかのフラグ
	
	// Update is called once per frame
	void Update () {
		if(flag)							//もし、フラグがtrueなら
		{
			//自分のオブジェクトをActiveの逆にする
			gameObject.SetActive(!gameObject.activeSelf);
		}
	}
	public void ActionStart()				//ActionStartを受け取ったときに
	{
		flag = true;						//フラグをtrue
	}
}
