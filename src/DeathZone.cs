/*
 * When a Player enters this trigger, the screen fade-out starts and, one second later,
 * Player_Controller's ResetGame reloads the scene.
 */
using UnityEngine;

public class DeathZone : MonoBehaviour {

	void OnTriggerEnter (Collider col) {			//プレイヤーが入ったら
		if(col.tag=="Player"){						//もし、プレイヤーのタグだったら
			FindObjectOfType<FadeController>().StartFadeOut();		
			FindObjectOfType<Player_Controller>().Invoke("ResetGame",1f);
		}
	}
}
