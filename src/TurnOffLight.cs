/*
 * When the player enters this trigger, clears the static SwitchOfLight flags so the light is lost
 * and switched off, then plays a sound.
 */
using System;
using UnityEngine;

[Serializable]
public class TurnOffLight : MonoBehaviour {
    public GameObject PlayerObject;
    public AudioSource audioSource;
    public void Start() {
    }
    public void Update() {
    }
    public void OnTriggerEnter(Collider other) {
        // Matches by name, so any collider sharing the player object's name also fires this.
        if (other.name == PlayerObject.gameObject.name) {
            SwitchOfLight.haveLight = false;
            SwitchOfLight.isLightOn = false;
            audioSource.audio.Play();
        }
    }
    public void Main() {
    }
}
