/*
 * Shows the Player's Health.life as a row of icons, one for each child of this object. Start
 * forces life to equal the child count and lays out the children. Update then shows the first life
 * icons and hides the rest every frame.
 */
using UnityEngine;

public class PlayerHealthUI : MonoBehaviour {
	
	private Health health;	//Healthコンポーネントのクラスを入れる変数
	
	private GameObject[] icons;	//HPのマークを入れような変数
	
	public int iconsWidth = 48;	//横幅
	
	public int iconsHeight = 48;//高さ

	// Use this for initialization
	void Start () {
		health = GameObject.Find("Player").GetComponent("Health") as Health;	//playerを探して、playerのコンポーネントHealthをhealthに格納
		
		Debug.Log(health.life);
		
		icons = new GameObject[transform.childCount];	//変数iconsの中にHealthUIプレハブ以下のオブジェクトを入れる
		
		// Both branches set life to childCount, so after Start life always equals the icon count:
		// with 5 children, a starting life of 3 becomes 5.
		if (health.life < transform.childCount)							//もし、Healthが子供属性の数より小さかったら
		{
			health.life = transform.childCount;							//結果的にtransform.childCountの値が入る
		}else if (health.life > transform.childCount)					//もし、Healthが子供属性の数より大きかったら
		{
			health.life = transform.childCount;
		}
		
		for(int i = 0; i < transform.childCount; i++)					//iがtransform.childCountより小さかったら 
		{
			Transform child = transform.GetChild(i); 					//子供を指定する後付け属性（配列みたい
			icons[i] = child.gameObject;								//childのオブジェクトをicons[i]に格納する
			
			// Icons sit left to right with a 3-pixel gap: with width 48, icon i starts at x = 51 *
			// i, so at 0, 51 and 102.
			icons[i].guiTexture.pixelInset = new Rect(((iconsWidth + 3) * i),0,iconsWidth, iconsHeight);		//iconsWidthやiconsHeightや数を調整してください。
		}															
	}
	
	// Update is called once per frame
	void Update () {
		UpdateIcons();
	}
	void UpdateIcons()
	{
		for(int i = 0; i < icons.Length; i++)		//iがiconsの長さより小さかったら
		{
			// With life 2 and three icons, icons 0 and 1 show and icon 2 hides; a life of zero or
			// less hides them all.
			if (i < health.life)					//もし、iがhealth.lifeより小さかったら
			{
				icons[i].SetActive(true);			//trueにする
			}
			else
			{
				icons[i].SetActive(false);			//falseにする
			}
		}
	}
}
