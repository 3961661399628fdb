using UnityEngine;

/// <summary>
/// On the main camera: receives the "fadeOut" and "fadeIn" messages the GUIs send and fades a
/// full-screen texture in or out over FadeTime seconds (the callers wait 2 s after fadeOut).
/// </summary>
[System.Serializable]
public class CameraFade : MonoBehaviour
{
	public Texture2D FadeTexture;
	public float FadeTime = 1f;
	
	// 0 clear, 1 fully dark
	public float alpha;
	private int direction;
	
	public void fadeOut()
	{
		direction = 1;
	}
	
	public void fadeIn()
	{
		direction = -1;
	}
	
	public void Update()
	{
		alpha = Mathf.Clamp(alpha + direction*Time.deltaTime/FadeTime, 0f, 1f);
	}
	
	public void OnGUI()
	{
		if(0f < alpha)
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), FadeTexture);
	}
}
