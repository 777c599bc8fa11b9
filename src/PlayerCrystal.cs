/*
 * Holds the crystal count; each AddCrystal message from a crystal pickup raises it by one, and
 * SourceUI displays it.
 */
using UnityEngine;

public class PlayerCrystal : MonoBehaviour {
	
	public int crystal;				//獲得したクリスタルの数
	
	void AddCrystal()				//クリスタルを一個足す
	{
		crystal++;
		Debug.Log(crystal);
	}
}
