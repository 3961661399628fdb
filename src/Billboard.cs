using UnityEngine;

/// <summary>
/// On the name above a leader, a castle or Medea: keeps it turned as the camera PlayerBattleManager
/// hands it.
/// </summary>
[System.Serializable]
public class Billboard : MonoBehaviour
{
	private Camera cam;
	
	public void SetCamera(Camera c)
	{
		cam = c;
	}
	
	public void Update()
	{
		if(null != cam)
			transform.rotation = cam.transform.rotation;
	}
}
