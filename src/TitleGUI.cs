using UnityEngine;

/// <summary>
/// Title text that pulses in and out.
/// </summary>
public class TitleGUI : MonoBehaviour {
	
	public string text = "PRESS ANY BUTTON";
	
	private float time = 0;
	
	public Font font;

	public int fontSize = 30;
	// Use this for initialization
	void Start () {

        // Size follows screen width, at 1280 it is 32; the fontSize field is not used.
        guiText.fontSize = Screen.width / 40;
		guiText.font = font;												//変数に指定したフォントを入れる
	}
	
	// Update is called once per frame
	void Update () {
		
		time+= Time.deltaTime;												//経過時間を足していく
		
		guiText.text = text;												//guiTextにtextを代入する
		
		// Alpha peaks once every two seconds.
		guiText.color = new Color(1,1,1,Mathf.Abs(Mathf.Sin(time * Mathf.PI / 2.0f)));	//変数timeに円周率/2を掛けてsin波を取り(-1 ~ 1)
																						//絶対値を取ることで、(0.0 ~ 1f)にする。
																						//絶対値は値が消えないようにするために使う
}
}
