using UnityEngine;
using System.Collections;

/// <summary>
/// Heal Wind, on the player: once a rate, for LifeTime seconds, it adds the player's regeneration
/// (PlayerManager's heal status, which standing still adds once a second) to its HP, never past
/// the maximum, moving or not. A fallen player is not raised.
/// </summary>
[System.Serializable]
public class HealWind : MonoBehaviour
{
	public float Rate = 1;
	public float LifeTime = 10;
	
	public IEnumerator Start()
	{
		PlayerManager player = (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));
		for(float runtime = Rate; runtime <= LifeTime; runtime += Rate)
		{
			yield return new WaitForSeconds(Rate);
			SoldierData data = PlayerBattleManager.soldierdata[0];
			int hp = data.GetHP() + player.GetHealStatus();
			if(hp > data.GetMaxHP())
				hp = data.GetMaxHP();
			if(0 != data.GetHP())
				data.SetHP(hp);
		}
		Destroy(gameObject);
	}
}
