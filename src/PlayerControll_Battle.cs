using UnityEngine;

/// <summary>
/// The player on the field, on "BattlePlayer_Walk" and on the PlayerWalk and PlayerHorse bodies
/// BattleGUI swaps in. It moves and turns as PlayerControll does on the map, at a speed raised by
/// Acceleration. Holding the left stick down attacks an enemy within reach; standing still
/// recovers Regeneration HP a second. On horseback, moving forward counts Chargingnum down
/// (PlayerBattleManager.AddCharge); at 0 the charge hurts every enemy run into with Charge.
/// </summary>
[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class PlayerControll_Battle : MonoBehaviour
{
	public Joystick moveJoystick;
	public Joystick rotateJoystick;
	
	public float walkSpeed = 2;
	public float rotationSpeed = 180;
	public float gravity = 20.0f;
	
	public float reach = 1.5f;
	// Seconds between strikes
	public float rate = 0.5f;
	// Frames of moving forward on horseback before the charge
	public int ChargeFrames = 40;
	
	public bool isMoving;
	public bool isLeftStickTouched;
	public bool isRightStickTouched;
	public bool isStickTouched;
	public int Chargingnum;
	
	private PlayerManager player;
	private PlayerBattleManager battle;
	private BattleGUI gui;
	private SoldierData data;
	private Transform thisTransform;
	private CharacterController character;
	private bool isJoyStickEnabled = true;
	private bool PCMode;
	private float wait;
	private float healtime;
	
	public void Start()
	{
		thisTransform = (Transform)GetComponent(typeof(Transform));
		character = (CharacterController)GetComponent(typeof(CharacterController));
		data = (SoldierData)GetComponent(typeof(SoldierData));
		player = (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));
		battle = (PlayerBattleManager)GameObject.Find("Managers").GetComponent(typeof(PlayerBattleManager));
		gui = (BattleGUI)GameObject.Find("Managers").GetComponent(typeof(BattleGUI));
		Chargingnum = ChargeFrames;
	}
	
	public void DisableJoyStick()
	{
		if(true == isJoyStickEnabled)
		{
			moveJoystick.Disable();
			rotateJoystick.Disable();
			isJoyStickEnabled = false;
		}
	}
	
	public void EnableJoyStick()
	{
		if(!isJoyStickEnabled)
		{
			moveJoystick.Enable();
			rotateJoystick.Enable();
			isJoyStickEnabled = true;
		}
	}
	
	public void Update()
	{
		if(true == gui.isEvent || true == battle.GetEnd())
			return;
		
		// 暫定PCモード
		if(Input.GetKey(KeyCode.W))
		{
			moveJoystick.position.y = 1;
			PCMode = true;
		}
		else if(Input.GetKey(KeyCode.S))
		{
			moveJoystick.position.y = -1;
			PCMode = true;
		}
		else if(true == PCMode)
			moveJoystick.position.y = 0;
		
		if(Input.GetKey(KeyCode.A))
		{
			rotateJoystick.position.x = -1;
			PCMode = true;
		}
		else if(Input.GetKey(KeyCode.D))
		{
			rotateJoystick.position.x = 1;
			PCMode = true;
		}
		else if(true == PCMode)
			rotateJoystick.position.x = 0;
		
		wait -= Time.deltaTime;
		bool charging = false;
		isMoving = true;
		if(0.7f < moveJoystick.position.y)
		{
			Vector3 direction = thisTransform.TransformDirection(new Vector3(0, 0, 1));
			direction.y = 0;
			direction.Normalize();
			character.Move(direction * Time.deltaTime * walkSpeed * player.GetNormalStatus(player.GetSpeed()) / 100);
			animation.Play("run");
			
			if(gui.IsOnHorse())
			{
				charging = true;
				battle.AddCharge(1);
				if(0 == Chargingnum)
					Strike(player.GetNormalStatus(player.GetCharge()), true);
			}
		}
		else if(-0.7f > moveJoystick.position.y)
		{
			animation.Play("attack");
			Strike(data.GetAtk(), false);
		}
		else
		{
			animation.CrossFade("idle");
			isMoving = false;
		}
		if(!charging)
			Chargingnum = ChargeFrames;
		
		healtime += Time.deltaTime;
		if(isMoving || 0 == data.GetHP())
			healtime = 0;
		else if(1 <= healtime)
		{
			healtime = 0;
			int hp = data.GetHP() + player.GetHealStatus();
			if(hp > data.GetMaxHP())
				hp = data.GetMaxHP();
			data.SetHP(hp);
		}
		
		thisTransform.Rotate(0, rotateJoystick.position.x * rotationSpeed * Time.deltaTime, 0);
		
		isLeftStickTouched = 0 != moveJoystick.position.y;
		isRightStickTouched = 0 != rotateJoystick.position.x;
		isStickTouched = isLeftStickTouched || isRightStickTouched;
		
		if(false == character.isGrounded)
			character.Move(new Vector3(0, -gravity * Time.deltaTime, 0));
	}
	
	/// <summary>
	/// Once a rate, hurts an enemy within reach, or with all every one of them.
	/// </summary>
	private void Strike(int atk, bool all)
	{
		if(0 < wait)
			return;
		wait = rate;
		
		for(int i = 1; i < PlayerBattleManager.soldier.Length; i++)
			if(SoldierData.IsFoe(i, true) && reach >= Vector3.Distance(transform.position, PlayerBattleManager.soldier[i].transform.position))
			{
				PlayerBattleManager.soldierdata[i].Damage(atk, false, 0);
				if(!all)
					return;
			}
	}
}
