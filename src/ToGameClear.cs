using UnityEngine;

/* -----追加点-----
 * ① 変数private current_time,start_time,trueを追加
 */

[System.Serializable]
public class ToGameClear : MonoBehaviour
{
	//ゴールポストの指定と時間の変数
	public GameObject PlayerObject; 	// プレイヤーのオブジェクトを指定
	/// <summary>
	/// Compared with seconds since the player entered; zero or less loads the clear scene on the
	/// first frame after entry.
	/// </summary>
	public float EvenTime ; 			// 秒数の指定　※インスペクタで変更可能
	
	private float current_time ;		// 経過時間　変数名current_time
	private float start_time ;		// 開始時間　変数名start_time
	
	// ①
	private bool isTouched; // タッチオブジェクトが触られているかどうか
	/* -----ここまで-----*/
		
	// Use this for initialization
	
	//このスクリプトが最初に呼ばれるの時だけ使われるため、ここでは何も記述しない
	public void Start () 
	{
	}
	
	// Update is called once per frame
	
	//毎フレームごとに呼ばれるため、if(isTouched)の処理を毎フレームごとに呼び続ける
	public void Update () 
	{
		// ①
		if(isTouched){
			//経過時間　＝　時間の計測　-　開始時間
			current_time = Time.time - start_time ;
			
			//もし経過時間が秒数以上になったら呼ばれる
			if( current_time >= EvenTime )
			{
				Application.LoadLevel("GameClear");		//ゲーム中のゲームクリア画面
				//ベタ打ち：ポスト触った時のシーンを書きたい場合は Application.LoadLevel("") を使用し、
				//""内にシーン名を書く
			}
			/* -----ここまで-----*/
		}
	}
		 
	//前がわに来た瞬間に呼ばれる
	public void OnTriggerEnter(Collider other)
	{
		// Matching is by name only, so any collider whose object shares the player's name starts
		// the timer. There is no exit handler, so leaving the goal does not stop the countdown.
		if(other.name == PlayerObject.gameObject.name){
			// ①
			isTouched = true;
			// Re-entering resets the start, restarting the wait.
			start_time = Time.time ;
			// -----ここまで-----
		}
	}
	
	public void Main () 
	{
	}
}
