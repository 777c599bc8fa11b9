using UnityEngine;

/// <summary>
/// Plays the clip on the AudioSource held in source once ActionStart has assigned it, at Start or,
/// when Start came first, on ActionStart.
/// </summary>
public class FallingHeadsDestroy : MonoBehaviour
{
	
	public AudioClip clip;				//SEを入れる変数
	
	private AudioSource source;			//AudioSourceを入れる変数
	
	private bool started = false;		//Startが済んだかどうかのフラグ
	
	// Use this for initialization
	void Start () {
		started = true;
		if(source == null) return;		//ActionStartがまだなら、届いたときに再生
		source.clip = clip;				//sourceをclipにする
		source.Play();					//sourceを再生
	}
	//ActionStart関数
	void ActionStart()
	{
		source = gameObject.GetComponent<AudioSource>();				//オブジェクトのAudioSourceをsourceにする
		if(started) Start();											//Startが先に済んでいたら、ここで再生
	}	
}
