/*
 * After a Player enters the trigger, flickers the target lights by flipping the shared
 * SwitchOfLight.isLightOn each frame for counter frames, then flips once more and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class autolightOff : MonoBehaviour {

	public Light[] targetLight; 
	private int i;

	public int counter;

	private bool lightoffFlag;
	 
	// Use this for initialization
	public virtual void Start () {
		i = 0;
		lightoffFlag = false;
		// Zero means unset, so the countdown defaults to 20 frames.
		if (counter == 0){
			counter = 20;
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (lightoffFlag && counter > 0){
			OnLightOff();
			counter--;
		}else if (counter == 0){
			OnLightOff();
			Destroy(gameObject);
		}
	}

	public virtual void OnTriggerEnter(Collider col){
		if (col.tag == "Player") lightoffFlag = true;
	}

	public virtual void OnLightOff(){
		SwitchOfLight.isLightOn = !(SwitchOfLight.isLightOn); 
		i = 0;
		for (;i < targetLight.Length; i++){
			targetLight[i].enabled = SwitchOfLight.isLightOn; 
		} 
	}
}
