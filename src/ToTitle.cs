using UnityEngine;

/* -----追加点-----
 * ① 変数time,trueを追加
 * ② ボタンが押せるかどうか(if文)追加
 * ④ TimeOfChangeを追加
 * ⑤ ロードのシーン 
 */

[System.Serializable]
public class ToTitle : MonoBehaviour {
	// ①
	private float time ;			// 経過時間
	
	//④
	public float TimeOfChange;		//Model終了後シーン変更までの時間
	// -----ここまで-----
		
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () 
	{
		// ①
		time += Time.deltaTime;
		
		// ②
		if(time>TimeOfChange)
		{			
	   		// Input is read only after TimeOfChange seconds, so early presses on the end screen
	   		// are ignored.
	   		if(Input.GetKeyDown("j") 			// Jキー
	   			|| Input.GetKeyDown(KeyCode.Space)	// Spaceキー
	   			|| Input.GetButtonDown("Fire1"))	// クリックをする
	   		{
	   			Application.LoadLevel("Title"); // ゲーム開始画面
	   		}/* -----ここまで-----*/
		}/* -----ここまで-----*/
	}
	
	public void Main () {
	}
}
