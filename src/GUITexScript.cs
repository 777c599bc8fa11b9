using UnityEngine;

/// <summary>
/// Places this GUITexture by pixels, full screen, or a grid cell of the screen.
/// </summary>
public class GUITexScript : MonoBehaviour {
	
	public float posX;					//横の位置
	public float posY;					//縦の位置
	public float W;						//横幅
	public float H;						//高さ
	
	public float ratioPosX;				//画面比率での横の位置
	public float ratioPosY;				//画面比率での縦の位置
	public float ratioW;				//画面の横の分割数
	public float ratioH;				//画面の縦の分割数
	public float SizeW;					//比率での横幅
	public float SizeH;					//比率での高さ
	
	public bool drawFillScreen;			//画面いっぱいに表示するフラグ
	public bool ratioScreen;			//画面比率で表示するフラグ
	public bool Blinling;				//点滅させるフラグ
	
	public Texture tex;
	
	private float time;					//時間管理用変数
	
	// Use this for initialization
	void Start () {
		if(drawFillScreen)				//画面いっぱいなら
		{
			posX = 0;
			posY = 0;
			W = Screen.width;
			H = Screen.height;
		}
		// Checked after drawFillScreen, so when both are set the ratio layout wins.
		if(ratioScreen)					//画面比率なら
		{
			// Example: width 1280, ratioW 4, SizeW 1 gives W 320; ratioPosX 2 gives posX 480,
			// centring the box at 640.
			W = Screen.width / ratioW * SizeW;
			H = Screen.height / ratioH * SizeH;
			posX = Screen.width / ratioW * ratioPosX - W / 2.0f;
			posY = Screen.height / ratioH * ratioPosY - H / 2.0f;
		}
		guiTexture.pixelInset = new Rect(posX, posY, W, H);
	}
	
	// Update is called once per frame
	void Update () {
		
		time += Time.deltaTime;
		
		if(Blinling)					//点滅させる
		{
			// Alpha cycles between 0 and 1/3 with a period of 7 seconds.
			guiTexture.color = new Color(1,1,1,Mathf.Abs(Mathf.Sin(time * Mathf.PI / 7.0f)) / 3.0f);
		}
	}
	
	void OnGUI()
	{
		
	}
}
