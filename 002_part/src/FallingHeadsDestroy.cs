using UnityEngine;

/// <summary>
/// Plays the clip on the AudioSource held in source once ActionStart has assigned it.
/// </summary>
public class FallingHeadsDestroy : MonoBehaviour
{
	
	public AudioClip clip;				//SEを入れる変数
	
	private AudioSource source;			//AudioSourceを入れる変数
	
	// Use this for initialization
	void Start () {
		source.clip = clip;				//sourceをclipにする
		source.Play();					//sourceを再生
	}
	//ActionStart関数
	void ActionStart()
	{
		source = gameObject.GetComponent<AudioSource>();				//オブジェクトのAudioSourceをsourceにする
	}	
}
