/*
 * A trigger that sends Close to MoveDoorTarget whenever a collider whose tag equals serchTarget
 * enters it; serchTarget is Player by default.
 */
using UnityEngine;

public class DoorCloseArea : MonoBehaviour {
	
	public GameObject MoveDoorTarget;
	public AudioClip DoorCloseAudioClip;
	
	private AudioSource audioSource;
	
	public string serchTarget = "Player";

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)//ドアオブジェクトに触れられたら、ドアオブジェクトのCloseにメッセージ送る
	{
		if(col.tag == serchTarget)
		{
			// With SendMessage's default option, Unity logs an error if MoveDoorTarget has no
			// Close method.
			MoveDoorTarget.SendMessage("Close");      
	  	}
	}
}
