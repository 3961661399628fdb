using UnityEngine;

/// <summary>
/// The player in the city-type scenes, on "Player_City". Walks with the joysticks, or W/S and A/D
/// as on the map, and stands still while an event runs. CityGUI locks its buttons while isMoving or
/// isStickTouched, and turns the talk camera to TalkPos.
/// </summary>
[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class PlayerControll_City : MonoBehaviour
{
	public Joystick moveJoystick;
	public Joystick rotateJoystick;
	
	public float walkSpeed = 4f;
	
	// Degrees a second
	public float rotationSpeed = 90f;
	
	public bool isMoving;
	public bool isStickTouched;
	
	// Where the camera stands while the player talks
	public Transform TalkPos;
	
	private CityGUI gui;
	private CharacterController character;
	
	private bool isJoyStickEnabled = true;
	private bool PCMode;
	
	public void Start()
	{
		character = (CharacterController)GetComponent(typeof(CharacterController));
		gui = (CityGUI)GameObject.Find("Managers").GetComponent(typeof(CityGUI));
	}
	
	/// <summary>
	/// CityGUI calls these on every GUI pass; the flag keeps the joysticks from being reached twice.
	/// </summary>
	public void DisableJoyStick()
	{
		if(isJoyStickEnabled)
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
		if(gui.isEvent)
			return;
		
		// Once a key has been used, the sticks follow the keys and return to 0 when none is held.
		if(Input.GetKey(KeyCode.W)) { moveJoystick.position.y = 1; PCMode = true; }
		else if(Input.GetKey(KeyCode.S)) { moveJoystick.position.y = -1; PCMode = true; }
		else if(PCMode) moveJoystick.position.y = 0;
		
		if(Input.GetKey(KeyCode.A)) { rotateJoystick.position.x = -1; PCMode = true; }
		else if(Input.GetKey(KeyCode.D)) { rotateJoystick.position.x = 1; PCMode = true; }
		else if(PCMode) rotateJoystick.position.x = 0;
		
		isMoving = (0 != moveJoystick.position.y);
		isStickTouched = (isMoving || 0 != rotateJoystick.position.x);
		
		transform.Rotate(0, rotateJoystick.position.x * rotationSpeed * Time.deltaTime, 0);
		character.Move(transform.TransformDirection(new Vector3(0, 0, moveJoystick.position.y)) * walkSpeed * Time.deltaTime);
	}
}
