using UnityEngine;

/// <summary>
/// The player's light state, shared by TurnOnLight, TurnOffLight and autolightOff.
/// </summary>
public class SwitchOfLight : MonoBehaviour {
	
	public static bool haveLight;		//ライトを持っているかどうか
	
	public static bool isLightOn;		//ライトがついているかどうか
	
	public static bool TurnOnLight;		//ライトを拾ったかどうか
}
