using UnityEngine;

/// <summary>
/// Fires a bullet prefab from the muzzle on Fire1 while ammunition remains.
/// </summary>
public class PlayerShot : MonoBehaviour {
	
	public float shotPower = 100.0f;				//弾の初速度
	
	public GameObject bullet;						//動的に作成する弾
	
	public Transform muzzle;						//弾を作成する位置
	
	public bool canShot = false;					//弾が撃てるかどうかのフラグ（現在未使用）
	
	/// <summary>
	/// A float, so pickups add whole numbers to it while it is shown as a decimal.
	/// </summary>
	public float bulletNUM = 0.0f;							//最初に用意している弾数
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// GetButtonDown fires at most once per press.
		if(bulletNUM > 0 && Input.GetButtonDown("Fire1"))	//bulletNUMが0より大きくかつ、Fire1を押したら	
		{
			Shot();											//Shot関数を実行
			bulletNUM -= 1;									//Shot関数を一回実行されたらbulletNUMからマイナス１する
		}
	}
	void Shot()												//弾を動的に作成する関数
	{
		GameObject s_bullet = Instantiate(bullet) as GameObject;//変数s_bulletにbulletプレハブを動的に作成させて、代入する
		
		s_bullet.transform.position = muzzle.position;			//作成したs_bullet.transform.position = muzzleの位置
		
		// Force uses the player's forward, not the muzzle's.
		s_bullet.rigidbody.AddForce(transform.forward * shotPower);		//s_bulletのｚ軸方向にこの　変数：shotPower分の力を足す
		
		// Bullets are removed after one second whether or not they hit.
		Destroy(s_bullet,1);									//1秒後にs_bulletを消す
	}
}
