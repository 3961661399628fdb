// Stand-in for Unity's standard-asset Joystick script: an on-screen stick whose position the
// player scripts read and, with the keyboard, write.
using UnityEngine;

public class Joystick : MonoBehaviour
{
	/// <summary>-1 to 1 on each axis; a field, since the scripts assign its parts.</summary>
	public Vector2 position;

	public void Enable()
	{
		enabled = true;
	}

	/// <summary>A disabled stick lets go: its position returns to the centre.</summary>
	public void Disable()
	{
		enabled = false;
		position = new Vector2(0, 0);
	}
}
