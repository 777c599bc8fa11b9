using UnityEngine;

[System.Serializable]
public class ToMainGUI : MonoBehaviour{
		
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
	
	/// <summary>
	/// Draws a fixed 100x20 button at (100,100) every GUI pass; pressing it only logs.
	/// </summary>
	public void OnGUI(){
		if(GUI.Button(new Rect(100,100,100,20), "ぼたん")){
			Debug.Log("ぼたんがおされました");
		}
	}

	public void Main () {
	}
}
