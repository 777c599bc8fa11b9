using UnityEngine;

/* -----追加点-----
 * ① 変数time,pushB,true を追加
 * ② ボタンが押せるかどうか(if文)追加
 * ③-1 クリックもしくはキーを押されたらtrueに変換
 * ③-2 クリックもしくはキーを押されたときにソースが再生(AudioObjectソース)
 * ④ current_time、start_timeを追加
 * ⑤ ロードのシーン 
 */

[System.Serializable]
public class ToMain : MonoBehaviour {
	// ①
	private float time ;			// 経過時間
	/// <summary>
	/// The intro counter accumulates deltaTime from the first Update, so input is ignored until
	/// this many seconds have passed.
	/// </summary>
	public float TimeEnableButton ;		// ボタンを押せるようになるモデル終了までの時間
	
	//④
	public int TimeOfChange;		//Model終了後シーン変更までの時間
	
	private float current_time ;		// 経過時間
	private float start_time ;	
	
	private bool pushButton;
	// -----ここまで-----
	

	
	//③
	public GameObject source;
	
	
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () 
	{
		// ①
		time += Time.deltaTime;
		
		// ②
		if(time>TimeEnableButton)
		{			
			//③-1
			if( !pushButton )
			{
		   		// pushButton latches after the first press, so later presses neither restart the
		   		// sound nor reset start_time.
		   		if(Input.GetKeyDown("j") 			// Jキー
		   			|| Input.GetKeyDown(KeyCode.Space)	// Spaceキー
		   			|| Input.GetButtonDown("Fire1"))	// クリックをする
		   		{
		   				//値をtrueに変える
		   				pushButton = true;
		   				
		   				//押された時点での時間をstart_timeに記録する
		   				start_time = Time.time;
		   				
		   				//③-2
		   				source.audio.Play();
		   				
		   		}/* -----ここまで-----*/
		   	}
			
			if(pushButton)
			{
				// ④
				current_time = Time.time - start_time;
				// Integer seconds compared with a float; for example, with 2 the scene loads once
				// more than 2 seconds have passed after the press.
				if(current_time>TimeOfChange)
				{
					Application.LoadLevel("Main"); //ゲーム開始画面
				}
			}	
		}/* -----ここまで-----*/
	}
	
	public void Main () {
	}
	
}
