using UnityEngine;

/// <summary>
/// Ammunition pickup that adds bulletNUM rounds to the PlayerShot found on the object named "Player
/// 1".
/// </summary>
public class BulletContena : MonoBehaviour//補充弾オブジェクトのスクリプト
{

	private PlayerShot shot;					//PlayerShotスクリプト格納用
	
	private AudioSource audioSource;			//オーディオソース格納用
	
	public int bulletNUM = 10;					//補充する弾の数を格納する変数
	
	public AudioClip audioClip;					//補充されたときに流れるサウンド用の変数
	
	public GameObject contenaObj;				//補充オブジェクト格納用
	
	// Use this for initialization
	void Start () {
		// Needs an object named exactly "Player 1" carrying PlayerShot, found once at start.
		shot = (GameObject.Find("Player 1").GetComponent("PlayerShot") as PlayerShot);	//PlayerShotスクリプトのプレイヤーオブジェクトを指定する
		audioSource = gameObject.GetComponent<AudioSource>();		//オーディオソース
		audioSource.clip = audioClip;								//audioClipをここに入れる
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider col)	//プレイヤーに当たったら
	{
		if (col.tag == "Player")		//もし、プレイヤーオブジェクトが触ったら
		{
			// With the defaults, a player holding 3 rounds goes to 13.
			shot.bulletNUM += bulletNUM;	//プレイヤーが持っている弾数に補充される弾数を足す
			audioSource.PlayOneShot(audioClip);	//audioSourceからaudioClipに指定したサウンドを流す
			ObjDestroy();					//ObjDestroy関数を実行
		}
	}
	
	void ObjDestroy()							//オブジェクト消す関数
	{
		Destroy(contenaObj);					//contenaObj指定のオブジェクトを消す
		// The short delay lets the pickup sound start from this object before it is removed.
		Destroy(gameObject, 0.3f);				//自分を0.3f秒後に消す
	}
}
