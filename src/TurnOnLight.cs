/*
 * When the player enters this trigger, sets the static SwitchOfLight flags to give and switch on
 * the light, then destroys DestroyTarget.
 */
using System;
using UnityEngine;

[Serializable]
public class TurnOnLight : MonoBehaviour {
    public GameObject PlayerObject;
    public GameObject DestroyTarget;
    public void Start() {
    }
    public void Update() {
    }
    public void OnTriggerEnter(Collider other) {
        if (other.name == PlayerObject.gameObject.name) {
            SwitchOfLight.haveLight = true;
            SwitchOfLight.isLightOn = true;
            SwitchOfLight.TurnOnLight = true;
            // Destroying the target keeps it from granting the light again.
            Destroy(DestroyTarget);
        }
    }
    public void Main() {
    }
}
