using UnityEngine;

/// <summary>
/// Drives the intensity of every Light under LightTarget: steady, flickering, or off.
/// </summary>
public class ExitLight : MonoBehaviour {
	
	public float maxFlashIntensity = 0.5f;		//光の強さの調整
	
	private Light exitLight;				//Lightコンポーネント格納用
	
	private Light[] exitLights;				//LightスクリプトをGameObject以下のもの全部格納する変数
	
	public bool flash = false;				//点滅用bool
	
	public bool lightBool = false;			//ライトを消す用bool
	
	public int flashTime = 2;				//点滅速度調整用変数
	
	public GameObject LightTarget;			//LightのGameObjectを格納する変数		
	public AudioClip noise;					//ノイズ用のオーディオ格納用
	
	private AudioSource audioSource;		//AudioSource格納用
	
	private float time;						//時間管理用変数
	
	// Use this for initialization
	void Start () {
		
		// Lights are collected once here, so lights added under LightTarget later are not
		// affected.
		exitLights = LightTarget.GetComponentsInChildren<Light>();		//LightTargetの以下にあるコンポーネントを格納する
		audioSource = gameObject.GetComponent<AudioSource>();			//オーディオソースをとってくる
		audioSource.clip = noise;										//変数に指定したサウンドをぶち込む
	}
	
	// Update is called once per frame
	void Update () {
	
		time += Time.deltaTime;								//timeに時間を足していく
		
		if(lightBool)										
		{
			// With flashTime 2, the flicker runs during odd whole seconds only and holds the last
			// value in even seconds.
			if(flash && (int)time % flashTime == 1)			//変数flashがtrueで、奇数だったら
			{
				// About 60% of frames in a flicker second are lit, giving a random flicker.
				if(Random.value > 0.4)						//もしランダムで選ばれた値が0.4より大きかったら
				{
					lightVal(maxFlashIntensity);				//変数　maxFlashIntensityが.intensityに入る
				}else
				{
					lightVal(0f);									//0がintensityに入る
				}
			}
			if(!flash)
			{
				lightVal(maxFlashIntensity);						//変数　maxFlashIntensityが.intensityに入る
			}
		}
		else if(!lightBool)
		{
			// When lightBool is false the lights are forced to 0 every frame.
			lightVal(0f);											//0がintensityに入る
		}
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player")									//プレイヤーのタグが触ったら関数OnLightOffを実行
		{
			OnLightOff();
		}
	}
	void lightVal(float value)								//LightTargetの子供のLightコンポーネントを参照してる
	{
		
		for(int i = 0; i < exitLights.Length; i++)			//iが変数の長さより小さければ
		{
			exitLights[i].intensity = value;				//value(ランダムで選ばれた値や0）がintensityに格納される
		}	
	}
	void OnFlash()
	{
		flash = true;										//フラグ文通り
	}	
	void OnLightOff()										//フラグ文通り
	{
		// The noise plays only if the lights were on, so a second touch stays silent.
		if(lightBool)										//ライトのbool値が
		{
			audioSource.Play();								//ノイズ再生
		}
		
		lightBool = false;									//ライトを消す		
	}
	
	//ActionStart関数
	void ActionStart()
	{
		lightBool = false;									//ライトをfalse
	}
}
