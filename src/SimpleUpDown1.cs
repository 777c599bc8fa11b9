using UnityEngine;

/// <summary>
/// Bobs up and down around its start position along world Y.
/// </summary>
public class SimpleUpDown1 : MonoBehaviour {
	
 
	private Vector3 basePos;			//Vector３格納用
	
	public float moveHeight = 2.0f;		//移動調整変数
	
	public float moveSpeed = 1.0f;		//移動の速さ
	// Use this for initialization
	void Start () {
	
		basePos = transform.position;	//Vector3が格納された変数に位置を格納
	}
	
	// Update is called once per frame
	void Update () {
	
	//上下運動
																			//sin波の上限は１一度動くときはZeroではだめ
		transform.position = new Vector3 (basePos.x, basePos.y + Mathf.Sin (Time.time * moveSpeed) * moveHeight, basePos.z);
		
	}
}
