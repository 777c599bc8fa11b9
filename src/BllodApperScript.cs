using UnityEngine;

/// <summary>
/// Once ActionStart is received, the object toggles its renderer every frame, so it blinks and stays active.
/// </summary>
public class BllodApperScript : MonoBehaviour {
	
	public bool flag = false;			//actionStartをされたかどうかのフラグ
	
	// Update is called once per frame
	void Update () {
		if(flag)							//もし、フラグがtrueなら
		{
			//自分の表示を逆にする（Activeのままなので点滅が続く）
			renderer.enabled = !renderer.enabled;
		}
	}
	public void ActionStart()				//ActionStartを受け取ったときに
	{
		flag = true;						//フラグをtrue
	}
}
