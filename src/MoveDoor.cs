using UnityEngine;

/// <summary>
/// Door: ActionStart (card key) opens it by openOffset from where it stood at Start; Close
/// (DoorCloseArea) puts it back there.
/// </summary>
public class MoveDoor : MonoBehaviour {
	
	public Vector3 openOffset;				//開いたときに動く量　※インスペクタで変更可能
	
	private Vector3 closePosition;			//閉じた位置
	
	void Start () {
		closePosition = transform.position;	//最初の位置を閉じた位置にする
	}
	
	void ActionStart()						//ActionStartを受け取ったらドアを開ける
	{
		transform.position = closePosition + openOffset;
	}
	
	void Close()							//Closeを受け取ったらドアを閉める
	{
		transform.position = closePosition;
	}
}
