/*
 * Moves the Player with a CharacterController. While grounded, Vertical input walks forward or
 * back; Horizontal strafes while Left Shift is held and otherwise turns the body; Jump adds upward
 * speed. Gravity is added every frame before the move. Walking calls WalkSoundFunc to pace
 * footsteps, Damage plays a knockback, and Dead stops control, fades the screen and reloads the
 * scene.
 */
using UnityEngine;

public class Player_Controller : MonoBehaviour {
	
	private CharacterController playerController;		//PlayerController格納用
	
	private Animator animator;							//Animator格納用
	
	public AudioClip walkSoundClip;						//歩く音の格納用
	
	private AudioSource walkSoundSource;				//歩く音のオーディオの格納用
	
	private float timer;								//歩く音再生間隔調整用
	
	public float speed = 3.0f;							//Playerの歩くスピード
	
	public float jumpPower = 6.0f;						//Playerのジャンプ力の調整
		
	private Vector3 direction = Vector3.zero;			//移動方向
	
	public int PlayerLife = 3;							//Playerのライフ
	
	public float WalkTime = 1.0f;						//Playerの歩く音の時間調整用変数
	
	public float pushPower = 10;							//押す力の調整
	// Use this for initialization
	void Start () {
		playerController = GetComponent("CharacterController") as CharacterController;	//Characterコンポーネントを取得してplayerControllerに格納
	
		animator = gameObject.GetComponentInChildren<Animator>();						//自分のオブジェクトからAnimatorコンポーネントを取得してanimatorに格納
	
		walkSoundSource = gameObject.GetComponent<AudioSource>();						//自分のオブジェクトからAudioSourceを取得してwalkSoundSourceに格納
	
		walkSoundSource.clip = walkSoundClip;											//walkSoundSourceに変数walkSoundClipに指定したサウンドを格納
		
		timer = WalkTime;																//walkTimeの最初の値をtimerに格納
	}
	
	// Update is called once per frame
	void Update () {
		
		// direction is rebuilt only on the ground. In the air its horizontal part carries over and
		// gravity keeps adding to y, so a jump keeps its momentum.
		if(playerController.isGrounded)					//地面にいたら
		{
			//---|| キーボード操作の初期化
			float rDecY = Input.GetAxis("Horizontal");
			float rDecZ = Input.GetAxis("Vertical");
			// After this reset, the gravity step below still adds a small downward y each grounded
			// frame, which keeps the controller pressed against the ground.
			direction = Vector3.zero;
			//---|| キーボード操作の初期化
			
			//方向指定
				//前後
			if(rDecZ > 0.1)				//もし、値が0.1以上だったら
			{
				direction += transform.forward * speed;					//direction = direction + transform.forward * speed;
				// A later strafe branch overwrites Speed with the combined magnitude: speed 3
				// forward plus 3 right gives about 4.24.
				animator.SetFloat("Speed", direction.magnitude);		//animatorコンポーネントの中にある、
																		//ＳｅｔＦｌｏａｔが記された関数の「Ｓｐｅｅｄ」で
																		//"direction.magnitude"の分検知をさせる
				WalkSoundFunc();
			}
			else if(rDecZ < -0.1)
			{
				direction -= transform.forward * speed;
				animator.SetFloat("Speed", direction.magnitude);
				// Moving diagonally calls WalkSoundFunc twice per frame, so footsteps come about
				// twice as fast.
				WalkSoundFunc();
			}

				//左右
			if (Input.GetKey (KeyCode.LeftShift))					//左Shiftキーを押しっぱしてるなら
			{
				if (rDecY > 0.1)									//もし、値が0.1以上だったら
				{
					direction += transform.right * speed;			//direction = direction + transform.right * speed;
					animator.SetFloat("Speed", direction.magnitude);//animatorコンポーネントの中にある、
																	//ＳｅｔＦｌｏａｔが記された関数の「Ｓｐｅｅｄ」で
																	//"direction.magnitude"の分検知をさせる
					WalkSoundFunc();
				}
				else if (rDecY < -0.1)						
				{
					direction -= transform.right * speed;
					animator.SetFloat("Speed", direction.magnitude);
					WalkSoundFunc();
				}
			}
            else if(!Input.GetKey(KeyCode.LeftShift))			//そうじゃなかったなら
            {
				if (rDecY > 0.1 || rDecY < -0.1)				//もし、値が0.1以上だったり、-0.1以下だったら
				{
					// Rotates by the raw axis value in degrees each frame, so a full input of 1.0
					// turns one degree per frame.
					transform.Rotate(new Vector3(0, rDecY, 0));	//回転させる
                }
			}
			// The magnitude is zero only when no walk branch ran, so Speed falls back to 0 while
			// standing or only turning.
			if(direction.magnitude == 0)						//歩いていなかったら
			{
				animator.SetFloat("Speed", 0);					//ＳｅｔＦｌｏａｔの関数を指定した文を実行して0をはじく
			}
			
			if(Input.GetButton("Jump"))	//ジャンプボタンを押したら
			{
				// Added on top of the walk vector, so a jump keeps that frame's horizontal
				// movement through the air.
				direction.y += jumpPower;
			}
			
			
			
			// Once the Knockback state is playing, the flag is cleared so the animator doesn't
			// enter it again; this check runs only while grounded.
			if (animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.Knockback"))
			{
				animator.SetBool("Knockback",false);
			}
			
		}
		
		// Runs grounded or not: with gravity -9.81 and a 0.02 s frame, y drops by about 0.196 each
		// frame.
		direction.y += Physics.gravity.y * Time.deltaTime;		//重力を足す
		
		// direction is a velocity, so it is scaled by frame time here, once, rather than when it
		// is built.
		playerController.Move(direction * Time.deltaTime);		//directionの値を代入して、プレイヤーを動かす
	}
	/// <summary>
	/// Counts timer down and plays a step when it reaches zero, then restarts at WalkTime, giving
	/// about one step per WalkTime seconds of walking. timer keeps its value while standing, so the
	/// count resumes on the next move.
	/// </summary>
	void WalkSoundFunc()										//歩く音のSEを流す
	{
		if(timer > 0)
		timer -= Time.deltaTime;							//timerから時間を引く------------------------------(1)
		
		if(timer <= 0)										//もし、timerが0以下だったら
		{
			walkSoundSource.Play();							//walkSoundSource -> 歩くSE鳴らす
			timer = WalkTime;								//timer -> 歩く音の時間調整用変数			------- (2)
		}
	}
	void OnControllerColliderHit(ControllerColliderHit hit)
	{
		if(hit.gameObject.tag == "CanPush")					//衝突したオブジェクトがCanPushだったら
		{
			// Pushes along the player's facing, not the contact normal; a CanPush object needs a
			// Rigidbody for attachedRigidbody to be set.
			hit.collider.attachedRigidbody.AddForce(transform.forward * pushPower);//物体を押せるようにする文
		}
	}
	/// <summary>
	/// Reached through Health's Dead message. Setting enabled to false stops Update, but the
	/// scheduled Invoke calls still fire: the fade starts at 1 s and the reload at 2 s.
	/// </summary>
	public void Dead()										//死んだら操作を止めて、2秒後にリセットする
	{
		enabled = false;									//コンポーネント一旦止める
		Invoke("ResetGame",2f);								//指定した関数を2秒後に実行できるようにする
		FindObjectOfType<FadeController>().Invoke("StartFadeOut",1f);	//FadeControllerで、画面がやんわり暗くする
	}
	void ResetGame()										//今のシーンを読み込んでresetする
	{
		// Reloading the current scene by index returns every object in it to its scene state.
		Application.LoadLevel(Application.loadedLevel);	//Application を　LoadLevel　する
	}
	void KnockBack()										//ダメージを受けた時のモーションK&Bが動いてる動作
	{
		animator.SetBool("Knockback",true);					//K&Bを実行
	}
	/// <summary>
	/// Only plays the knockback; the life count is handled by Health on the same object, which
	/// receives the same Damage message.
	/// </summary>
	void Damage(int v)
	{
		KnockBack();										//K&Bさせて
	}
}
