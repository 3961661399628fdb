using UnityEngine;

/// <summary>
/// A unit's behaviour on the field, from its SoldierData. Whatever its order, it strikes the
/// nearest enemy within reach (an archer's reach is range) once a rate. Otherwise, under Attack it
/// goes for the nearest living enemy, under Guard it gathers at its master, under Wait it holds.
/// Castles never move. Everything stops while an event is shown and once the battle has ended.
/// </summary>
[System.Serializable]
public class SoldierAlgo : MonoBehaviour
{
	public bool isCastle;
	
	public float speed = 1.5f;
	public float reach = 1;
	public float range = 4;
	// Seconds between strikes
	public float rate = 1;
	// How near Guard gathers to the master
	public float gather = 1.5f;
	
	private float wait;
	private SoldierData data;
	private PlayerBattleManager battle;
	
	public void Start()
	{
		data = (SoldierData)GetComponent(typeof(SoldierData));
		battle = (PlayerBattleManager)GameObject.Find("Managers").GetComponent(typeof(PlayerBattleManager));
	}
	
	public void Update()
	{
		if(true == battle.gui.isEvent || true == battle.GetEnd() || 0 == data.GetHP())
			return;
		
		wait -= Time.deltaTime;
		
		int target = -1;
		float near = 0;
		for(int i = 0; i < PlayerBattleManager.soldier.Length; i++)
			if(SoldierData.IsFoe(i, data.GetIsFriend()))
			{
				float d = Vector3.Distance(transform.position, PlayerBattleManager.soldier[i].transform.position);
				if(-1 == target || d < near)
				{
					target = i;
					near = d;
				}
			}
		
		float r = reach;
		if(data.GetIsArcher())
			r = range;
		if(-1 != target && r >= near)
		{
			if(0 >= wait)
			{
				wait = rate;
				PlayerBattleManager.soldierdata[target].Damage(data.GetAtk(), data.GetIsArcher(), data.GetSoldierID());
			}
			return;
		}
		
		if(isCastle)
			return;
		
		Transform goal = null;
		int master = data.GetMaster();
		if(BattleAlgoType.Attack == data.GetAlgo() && -1 != target)
			goal = PlayerBattleManager.soldier[target].transform;
		else if(BattleAlgoType.Guard == data.GetAlgo() && -1 != master && null != PlayerBattleManager.soldier[master]
			&& gather < Vector3.Distance(transform.position, PlayerBattleManager.soldier[master].transform.position))
			goal = PlayerBattleManager.soldier[master].transform;
		if(null == goal)
			return;
		
		transform.rotation = Quaternion.LookRotation(goal.position - transform.position);
		transform.position = Vector3.MoveTowards(transform.position, goal.position, speed*Time.deltaTime);
	}
}
