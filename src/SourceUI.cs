/*
 * Every frame writes the crystal count of the object named Player into this object's GUIText, for
 * example "Crystal :: 3".
 */
using UnityEngine;

public class SourceUI : MonoBehaviour {
	
	private PlayerCrystal score;
	
	void Start () {
		score = GameObject.Find("Player").GetComponent("PlayerCrystal") as PlayerCrystal;
	}
	
	void Update () {
		
		guiText.text = "Crystal :: " + score.crystal.ToString();
	}
}
