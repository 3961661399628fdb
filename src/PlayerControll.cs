/*
 * Moves a CharacterController from two on-screen joysticks, with the W/S and A/D keys writing into
 * those same joystick positions so that keys and touch share one path. Each Update may lift a
 * fallen player back up, then moves the player forward at a speed lowered by army size, turns it
 * with the right stick, and adds a gravity step when it is not grounded. Start must run first,
 * because it caches the transform, the controller and the UnitManager, PlayerManager and
 * GUIManager on the "Managers" object.
 */
using UnityEngine;

[ System.Serializable() ]
[ RequireComponent(typeof(CharacterController)) ]
public class PlayerControll : MonoBehaviour {
	
	public Joystick moveJoystick ;
	
	public Joystick rotateJoystick ;
	
	public float walkSpeed = 4;
	
	public float rotationSpeed = 3;
	
	public float gravity = 20.0f;
	
	public bool isMoving ;
	
	public bool isLeftStickTouched ;
	
	public bool isRightStickTouched ;
	
	public bool isStickTouched ;
	
	private UnitManager unitmanager ;
	
	private PlayerManager player ;
	
	private Transform thisTransform ;
	
	private CharacterController character ;
	
	/// <summary>
	/// Guards DisableJoyStick and EnableJoyStick so that each joystick's Disable or Enable runs
	/// only once per change of state.
	/// </summary>
	private bool isJoyStickEnabled = true;
	
	private GUIManager gui ;
	
	private bool PCMode ;
	
	public void Start () {
		thisTransform = (Transform)GetComponent(typeof(Transform));
		character = (CharacterController)GetComponent(typeof(CharacterController));
		unitmanager = (UnitManager)GameObject.Find("Managers").GetComponent(typeof(UnitManager));
		player = (PlayerManager)GameObject.Find("Managers").GetComponent(typeof(PlayerManager));
		gui = (GUIManager)GameObject.Find("Managers").GetComponent(typeof(GUIManager));
	}
	
	public void OnEndGame () {
		enabled = false;
	}
	
	public void DisableJoyStick () {
		if (((isJoyStickEnabled) == true)) {
			moveJoystick.Disable();
			rotateJoystick.Disable();
			isJoyStickEnabled = false;
		}
	}
	
	public void EnableJoyStick () {
		if (!isJoyStickEnabled) {
			moveJoystick.Enable();
			rotateJoystick.Enable();
			isJoyStickEnabled = true;
		}
	}
	
	public void Update () {
		// A player below y -10 is placed at y 10 with x and z kept, so a fall through the ground
		// ends in a drop back onto it.
		if ((gameObject.transform.position.y < -10)) {
			Vector3 pos = gameObject.transform.position;
			pos.y = 10;
			transform.position = pos;
		}
		
		// All movement, rotation and gravity stop while a GUI event is running, and the clock with them.
		if (((gui.isEvent) == true)) {
			isMoving = false;
			return ;
		}
		
		// 暫定PCモード
		Vector3 forwardVector = new Vector3();
		if (Input.GetKey(KeyCode.W)) {
			moveJoystick.position.y = 1;
			PCMode = true;
		}
		else {
			if (Input.GetKey(KeyCode.S)) {
				moveJoystick.position.y = -1;
				PCMode = true;
			}
			else {
				// Once any movement key has been pressed, PCMode stays true, and with no key held
				// the axis is then set to 0 every frame.
				if (((true) == PCMode)) {
					moveJoystick.position.y = 0;
				}
			}
		}
		
		// The local stick vector is turned into world space, flattened and normalised, so the
		// stick gives only a heading and never scales the speed.
		var direction = thisTransform.TransformDirection(new Vector3(moveJoystick.position.x,0,moveJoystick.position.y));
		direction.y = 0;
		direction.Normalize();
		Vector2 leftStick = new Vector2(Mathf.Abs(moveJoystick.position.x),Mathf.Abs(moveJoystick.position.y));
		if ((leftStick.y != 0)) {
			isLeftStickTouched = true;
		}
		else {
			isLeftStickTouched = false;
		}
		
		// The player stands idle when the sideways push is at least as large as the forward or
		// backward push, and also when both are 0.
		if ((leftStick.y <= leftStick.x)) {
			animation.CrossFade("idle");
			isMoving = false;
		}
		else {
			if ((moveJoystick.position.y > 0.7f)) {
				float army = UnitManager.unitdata[ 0 ].GetArmy();
				float travel = player.GetTravel();
				
				// A larger army slows the player and a larger travel value offsets that: army 300
				// and travel 200 give 3 - 1 = 2, so speed = 4 - 2 = 2; army 600 and travel 0 give
				// a speed of -2, which is raised to 0.1.
				float plus =  army/100 - travel/200;
				if ((plus < 0)) {
					plus = 0;
				}
				
				float speed = walkSpeed - plus;
				if ((speed < 0.1f)) {
					speed = 0.1f;
				}
				
				direction *= Time.deltaTime * speed;
				
				character.Move(direction);
				
				animation.Play("run");
				isMoving = true;
			}
			else {
				// Backward input only marks the player as moving, with no Move call and no
				// animation; a push between -0.7 and 0.7 stands idle.
				if ((moveJoystick.position.y < -0.7f)) {
					
					isMoving = true;
					
				}
				else {
					animation.CrossFade("idle");
					isMoving = false;
				}
				
				
			}
			
			
		}
		
		
		if (Input.GetKey(KeyCode.A)) {
			rotateJoystick.position.x = -1;
			PCMode = true;
		}
		else {
			if (Input.GetKey(KeyCode.D)) {
				rotateJoystick.position.x = 1;
				PCMode = true;
			}
			else {
				if (((true) == PCMode)) {
					rotateJoystick.position.x = 0;
				}
			}
		}
		
		Vector2 rightStick = new Vector2(Mathf.Abs(rotateJoystick.position.x),Mathf.Abs(rotateJoystick.position.y));
		if ((rightStick.x != 0)) {
			isRightStickTouched = true;
		}
		else {
			isRightStickTouched = false;
		}
		
		
		// Only the x part of the right stick turns the player: at x = 1 and rotationSpeed 3 it
		// yaws 3 degrees per second whatever the frame rate.
		forwardVector = rotateJoystick.position;
		forwardVector.x = forwardVector.x * rotationSpeed;
		forwardVector *= Time.deltaTime;
		
		thisTransform.Rotate(0, forwardVector.x, 0);
		
		if (((true) == isLeftStickTouched || (true) == isRightStickTouched)) {
			isStickTouched = true;
		}
		else {
			isStickTouched = false;
		}
		
		
		// The fall is a constant step of gravity * deltaTime per frame, not an accumulated
		// velocity, so it descends at 20 units per second with no acceleration.
		if ((false) == character.isGrounded) {
			Vector3 falling = new Vector3();
			falling.y -= gravity * Time.deltaTime;
			character.Move(falling);
		}
		
		
	}
	
}
