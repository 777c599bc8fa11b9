/*
 * Drives an enemy that walks forward after IdleTime, turns away from walls and doors, and chases
 * through messages from a trigger watcher such as SearchObject. Those messages are FindPlayer with
 * the player object, ChangeMotion and ChangeMotion2Idle. FindPlayer moves and turns the enemy
 * toward the player and paces its voice. ChangeMotion keeps resetting the idle timer, so walking
 * resumes only after IdleTime once the player is gone.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour {
	
	public float speed = 3.0f;			//プレイヤーを発見したときのスピード
	public float walkAroundSpeed = 1.5f;//うろうろするときのスピード
	public float IdleTime = 2.0f;		//うろつくまでの時間
	
	public AudioClip enemyAttackVoice;		//敵から聞こえる音のAudioClip
	
	private AudioSource audioSource;		//AudioClip格納用
	
	public float timer = 0.82f;				//音を再生するまでの間隔
	
	private Animator anim;				//アニメーターを入れる変数
	
	private SearchObject searchObj;		//SearchObjectスクリプトを保存するための変数
	
	private float newTime;				//経過時間
	
	private bool find = false;			//発見したかどうかのフラグ
	
	private float rotateAngle;			//プレイヤーを見失ったときの敵の回転を見る変数（デバッグ用）

	void Start () {
		anim = gameObject.GetComponentInChildren<Animator>();		//自分のオブジェクトからAnimatorContorollerを取得する
		
		audioSource = gameObject.GetComponent<AudioSource>();		//自分のオブジェクトからAudioSourceを取得する
		
		audioSource.clip = enemyAttackVoice;						//AudioClipに指定したサウンドを格納する
	}
	
	void Update () {
		
		if(!find)										//もし見つけていなかったら
		{
			// Counts seconds without walking. Once newTime reaches IdleTime (2 s by default),
			// WalkAround runs every frame until a collision or ChangeMotion resets newTime to
			// zero.
			newTime += Time.deltaTime;					//経過時間に時間を足す(Time.DeltaTimeが1の場合、newTimeも1）
			
			if(newTime >= IdleTime)						//もし経過時間がアイドル時間を超えたら
			{
				WalkAround();							//WalkAround関数を実行
			}
			else
			{
				// rotateAngle doesn't turn the enemy; it is only logged and zeroed when the enemy
				// hits a wall or door.
				rotateAngle += -30 * Time.deltaTime;    //プレイヤーを見失ったときの敵の回転を設定（デバッグ用）
			}
		}
	}
	
	/// <summary>
	/// The player object arrives as the SendMessage argument. The step length is speed per second
	/// along the normalized offset, so it doesn't grow with distance: for example, 3 * 0.02 = 0.06
	/// units for a 0.02 s frame.
	/// </summary>
	void FindPlayer(GameObject player)					//FindPlayer関数   playerを探す
	{
		Vector3 direction = player.transform.position - transform.position;		//プレイヤーへの向きを取得して、代入
		
		transform.position += direction.normalized * speed * Time.deltaTime;	//正規化してプレイヤーへ移動
		
		rigidbody.MoveRotation(Quaternion.LookRotation(direction,Vector3.up));	//プレイヤーの方向へ回転
		
		// Using the enemy's own y keeps this facing level, so the enemy turns only around the
		// vertical axis toward the player.
		transform.LookAt(new Vector3(player.transform.position.x,transform.position.y,player.transform.position.z));	//playerを向く
		
		// Called on each FindPlayer call, so the voice timer advances only while the enemy is
		// being steered toward the player.
		EnemyVoice();
		
	}
	
	void ChangeMotion()									//モーションInspect_ContorollerのFindをtrueにする
	{
		anim.SetBool("Find",true);
		
		// Because this message can arrive every physics step while the player is inside the
		// trigger, the reset keeps WalkAround from starting during a chase.
		newTime = 0;									//経過時間をリセットする
	}
	
	void ChangeMotion2Idle()							//ChangeMotion()のフラグをfalseにする
	{
		anim.SetBool("Find",false);
		
		// Turns toward the fixed world point (1, 0, 1), whatever the enemy's own position is.
		transform.LookAt(new Vector3(1,0,1));//カメラの方向を向く			//LookAt Zeroにするとバグる
	}
	
	void WalkAround()										//初期は画面の前へ進む
	{
		// Translate works in local space, so this advances along the enemy's own facing at
		// walkAroundSpeed units per second.
		transform.Translate(new Vector3(0, 0, Vector3.forward.z * walkAroundSpeed *  Time.deltaTime));	//walkAroundSpeedに代入されている数の分、前に進む
		
		anim.SetBool("WalkFlag",true);						
	}

	void OnCollisionEnter(Collision col)
	{
		// The check uses the collider's tag, so blocking objects need exactly the Wall or Door
		// tag.
		if(col.collider.tag == "Wall" || col.collider.tag == "Door")		//壁またはドアオブジェクトに触れられたら
		{
			anim.SetBool("WalkFlag",false);								//歩くのをfalseにする
			
			newTime = 0;												//時間リセット
			
			Debug.Log(rotateAngle);										
		
			transform.Translate(new Vector3(0, 0, -0.5f));				//少し後ろに下がる
			
			// Random.Range with ints excludes the upper bound, so it yields -1 or 0. Mathf.Sign(0)
			// is 1, so the turn is -90 or +90 degrees.
			transform.Rotate(new Vector3(0,Mathf.Sign(Random.Range(-1,1)) * 90, 0));	//-1 or 1 *90の値分回転する
			
			rotateAngle = 0;											
		}
	}
	/// <summary>
	/// Reached when Health on this object sends Dead after life drops to zero.
	/// </summary>
	void Dead()														//オブジェクトを消します。
	{
		Destroy(gameObject);
	}
	/// <summary>
	/// Counts timer down by frame time and plays the clip once it reaches zero, then resets it. The
	/// voice repeats about every 0.82 s of chasing; the frame that plays does no counting.
	/// </summary>
	void EnemyVoice()
	{
		if(timer >0)
			timer -= Time.deltaTime;
		else if(timer <=0)
		{
			audioSource.Play();								//再生
			timer = 0.82f;									//timerを再設定
		}
	}
}
