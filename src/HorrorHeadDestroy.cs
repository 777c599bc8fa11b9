/*
 * Once ActionStart arrives, a ghost moves along world +x toward the Player with its travel sound
 * looping. On reaching destryDistance or touching a collider with the target's tag, it switches to
 * the impact clip, shows Blood and destroys itself 0.3 s later. ActionStart uses the AudioSource
 * fetched in Start, so Start must run first.
 */
using UnityEngine;

public class HorrorHeadDestroy : MonoBehaviour {
	
	public GameObject target;					//落ちてきた幽霊が狙うオブジェクト
	
	private bool startFlag = false;				//スタートフラグ変数
	
	public float speed = 10.0f;					//幽霊の速度
	public float destryDistance = 2.0f;			//幽霊が向かってくるオブジェクトとぶつかる距離
	
	public AudioClip clip;						//幽霊が移動中に流れるSE
	public AudioClip destroySounds;				//衝突したときに流れるSE
	private AudioSource source;					//AudioSourceを入れる変数
	
	public GameObject Blood;					//衝突したときに出る血
	
	public float destroyTime = 0.15f;
	
	private bool soundFlag = true;				//入るサウンドの制限フラグ
	
	public string targetStr = "Player";			//幽霊の標的タグ
	
	void Start()
	{
		// This replaces any target set in the Inspector with the first object found with the
		// Player tag.
		target = GameObject.FindWithTag("Player");				//targetにPlayerタグのオブジェクトを入れる
		source = gameObject.GetComponent<AudioSource>();		//自分のAudioSourceをsourceに入れる
		source.clip = clip;										//sourceをclipにする
	}
	void Update ()
	{
		if(startFlag)
		{
			// Moves only along world x, at speed units per second: 10 * 0.02 = 0.2 units in a 0.02
			// s frame. The target must lie along that line to come within range.
			transform.position += new Vector3(speed * Time.deltaTime, 0, 0);//移動
			
			if(Vector3.Distance(target.transform.position, transform.position) < destryDistance)//幽霊とターゲットの距離が指定距離より近づいたら
			{
				source.clip = destroySounds;					//sourceをdestroySoundsにする
				// Without this flag, the impact clip would restart every frame while the ghost
				// waits in range for its delayed destruction.
				if(soundFlag)									//もし、soundFlagがtrueだったら
				{
				source.Play();									//sourceを再生
				soundFlag = false;								//soundFlagをfalse
				}
				Blood.SetActive(true);							//オブジェクトのSetActiveをtrueにする	
				Destroy(gameObject, 0.3f);						//自分を消す
			}
			else
			{
				Destroy(gameObject, 5f);						//自分を消す
			}
		}
	}
	void OnTriggerEnter(Collider col)
	{
		// Any collider with the Player tag causes the impact here, not only target. This path
		// plays the clip without checking soundFlag.
		if(col.tag == target.tag)//もし衝突したオブジェクトのタグがtargetと同じだったら
		{
			source.clip = destroySounds;						//sourceをdestroySoundsにする
			source.Play();										//sourceを再生
			Blood.SetActive(true);								//オブジェクトのSetActiveをtrueにする	
			Destroy(gameObject, 0.3f);							//自分を消す
		}
	}
	
	//ActionStart関数
	void ActionStart()
	{
		startFlag = true;										//startFlagをtrue
		// Looping keeps the travel sound repeating for as long as the ghost moves.
		source.loop = true;										//source.loopをtrue（最後までSE流し続ける）
		source.Play();											//sourceを再生
	}
}
