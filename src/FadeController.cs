using UnityEngine;

/// <summary>
/// Full-screen overlay fade: white fading clear on start, red fading in on death.
/// </summary>
public class FadeController : MonoBehaviour {
	
	private bool play = false;			//実行されたらtrueにしてね
	private bool fadeIn = false;		//フェードインかフェードアウトか
	
	private float time = 0;				//経過時間
	
	public GUITexture Down;				//GUITextureコンポーネントを載せてるオブジェクトを格納する変数
	
	// Use this for initialization
	void Start () {
	
	// Running in Start means every scene load, including a reload, begins with a fade-in.
	StartFadeIn();	//このスクリプトがあるオブジェクトが呼ばれたら（非アクティブ中から）フェードを開始する
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(play)	//実行されたらtrueにしてね
		{
			time += Time.deltaTime;		//時間計 = 時間計 + コマ数
			
			if (fadeIn)		//フェードインだったら
			{
				// Alpha goes from 1 to 0 over one second.
				guiTexture.color = new Color(1,1,1,Mathf.Lerp(1,0,time));	//指定した光の色にする new Color(r,g,b,色の濃さ(0から1))
			}																//Mathf.Lerpで指定間の値をもとめられる(a,b,t);
																			//t = 指定した数(doTweenでいうduration)
			else			//フェードアウト
			{
				// Alpha reaches 1 at half a second, since Lerp(0,2,0.5) is 1, then stays full.
				guiTexture.color = new Color(1,0,0,Mathf.Lerp(0,2,time));	//指定した光の色にする new Color(r,g,b,色の濃さ(0から1))
			}
			// Stops after one second; the last color set stays on screen.
			if(time >= 1)	//時間計が1になったら
			{
				play = false;	//falseになーれ
			}
		}
	}
	
	public void StartFadeIn()	//StartFadeIn　実行されたら
	{
		play = true;			//playはtrue
		fadeIn = true;			//フェードインはtrue
		time = 0;				//時間を0にする
	}
	public void StartFadeOut()	//フェードアウトが実行されたら
	{
		play = true;			//playはtrue
		fadeIn = false;			//フェードインをfalse
		time = 0;				//時間を0にする
	}
}
