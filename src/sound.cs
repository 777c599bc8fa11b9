using UnityEngine;

public class sound : MonoBehaviour {

	/// <summary>
	/// Starting at 1 makes the sound play on the touchCounterSet-th touch by the player.
	/// </summary>
	int touchCounter = 1;
	public int touchCounterSet;
	public GameObject source;
	public GameObject PlayerObject;

	// Use this for initialization
	void Start () {
		
		//値が0のままではまずいので、１ を代入
		if(touchCounterSet == 0)
		{
			touchCounterSet = 1;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){
		//ぶつかったObjectが"Player"だった場合
		if(other.name == PlayerObject.gameObject.name)
		{
			//ぶつかったObject(Player)がtouchCounterSet回触れていなければ、touchCounterに１を足す。
			if(touchCounter < touchCounterSet)
			{
				touchCounter ++;
			}
			else if(touchCounter == touchCounterSet)
			{
				source.audio.Play ();
				// Pushes the counter past touchCounterSet so the sound plays only once.
				touchCounter ++;
			}
		}
	}
}
