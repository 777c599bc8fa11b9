/*
 * Subtracts incoming damage from life and sends Dead to its own object once life is zero or below.
 */
using UnityEngine;

public class Health : MonoBehaviour {
	
	public int life = 3;			//Playerの残基変数

	
	//ダメージ関数
	void Damage(int v)
	{
		life -= v;					//トータルから当たった数分引いて;			
		
		if (life <= 0)				//もし、lifeが0以下になったら
		{
			// Dead is sent again on every later hit while life stays at or below zero.
			gameObject.SendMessage("Dead");		
		}
	}

}
