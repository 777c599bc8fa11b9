using UnityEngine;

/// <summary>
/// Shows ammunition or life as text, scaled to screen width.
/// </summary>
public class Status : MonoBehaviour {
	
	private string text;								//String格納用
	
	public GameObject player;							//プレイヤーのオブジェクト格納用
	
	private PlayerShot shot;							//PlayerShotscriptの格納用
	
	private Player_Controller playerController;			//Player_Controller格納用のスクリプト

    public bool isShot;									//残り弾数を表示するときに使うフラグ
    public bool isLife;									//ライフを表示するときに使うフラグ

    //Inspector上での座標を調整する
    public float posInsetX;								//横を指定する変数
    public float posInsetY;								//縦を指定する変数


	// Use this for initialization
	void Start () {
		shot = player.GetComponent("PlayerShot") as PlayerShot;										//プレイヤーから、PlayerShotを格納
		playerController = player.GetComponent("Player_Controller") as Player_Controller;			//プレイヤーから、Player_Controllerを格納
		// At width 1200, the font size is 40.
		guiText.fontSize = Screen.width / 30;							//フォントサイズ
	}
	
	// Update is called once per frame
	void Update () {

        if (isShot)												//弾数表示なら
        {
            text = "Bullet NUM  :: " + shot.bulletNUM.ToString();	//Stringの後ろに数字を追加して代入
        }

        // Checked after isShot, so if both are set the life text wins.
        if (isLife)												//ライフ表示なら
        {
            // Shows PlayerLife from Player_Controller, which damage never lowers.
            text = "Player Life :: " + playerController.PlayerLife.ToString();	//Stringの後ろに数字を追加して代入
        }
		guiText.text = text;									//Unity上で見える判定とＳｔｒｉｎｇを結びつける
	}
}
