using UnityEngine;

/// <summary>
/// The receiver of SetOwner and SetLifeTime: a castle's turret (PlayerBattleManager), a fire or an
/// arrow BattleFire spreads, the player's Sentinel. Once a rate it hurts every unit of the other
/// side than its owner's within range, for LifeTime seconds (0: for good). The side is read in
/// Start, since a castle's turret gets its owner before the castle is made. Hits and kills are
/// credited to the owner, so to the player when it is 0, as it is unless told otherwise.
/// </summary>
[System.Serializable]
public class BattleAmmo : MonoBehaviour
{
	public int Atk = 100;
	public float Range = 1;
	public float Rate = 1;
	public float LifeTime = 10;
	
	private int owner;
	private bool isFriend;
	private float runtime;
	private float wait;
	private PlayerBattleManager battle;
	
	public void Start()
	{
		battle = (PlayerBattleManager)GameObject.Find("Managers").GetComponent(typeof(PlayerBattleManager));
		isFriend = PlayerBattleManager.soldierdata[owner].GetIsFriend();
	}
	
	public void SetOwner(int id)
	{
		owner = id;
	}
	
	public void SetLifeTime(int time)
	{
		LifeTime = time;
	}
	
	public void Update()
	{
		if(true == battle.gui.isEvent)
			return;
		
		runtime += Time.deltaTime;
		if(0 != LifeTime && LifeTime <= runtime)
		{
			Destroy(gameObject);
			return;
		}
		
		wait -= Time.deltaTime;
		if(true == battle.GetEnd() || 0 < wait)
			return;
		wait = Rate;
		
		for(int i = 0; i < PlayerBattleManager.soldier.Length; i++)
			if(SoldierData.IsFoe(i, isFriend) && Range >= Vector3.Distance(transform.position, PlayerBattleManager.soldier[i].transform.position))
				PlayerBattleManager.soldierdata[i].Damage(Atk, true, owner);
	}
}
