using UnityEngine;

/// <summary>
/// Follows the target from a fixed offset of 2 up and 4 back along world Z, not the target's own
/// facing.
/// </summary>
public class Cam2 : MonoBehaviour {			//チュートリアル用のカメラ
	
	public Transform target;
	public float distance = 4.0f;
	public float height = 2.0f;
	
	public Vector3 direction = Vector3.zero;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	transform.position = target.position + Vector3.up * height + -Vector3.forward * distance;	//カメラ位置を設定
	
	if(Input.GetButton("Fire2"))																//もし、指定マウスを入力したらカメラが、(targetオブジェクト高さ + 2f)上から見下ろす
	{
		transform.position = target.position + Vector3.up * 2.0f;						//カメラ位置を設定
	}
	transform.LookAt(target.position);															//常にtargetオブジェクトを追尾
			
	}
}
