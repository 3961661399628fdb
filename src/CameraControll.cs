using UnityEngine;

/// <summary>
/// On the main camera. The GUIs point it at their targets; each frame it moves toward PosTarget
/// and turns toward LookTarget. The Default transforms are where the GUIs' Reset calls send it.
/// </summary>
[System.Serializable]
public class CameraControll : MonoBehaviour
{
	public Transform LookTarget;
	public Transform PosTarget;
	public Transform DefaultLook;
	public Transform DefaultPos;
	
	// Share of the remaining way covered each second.
	public float speed = 4f;
	
	public void Update()
	{
		if(null != PosTarget)
			transform.position = Vector3.Lerp(transform.position, PosTarget.position, speed*Time.deltaTime);
		
		if(null != LookTarget)
			transform.rotation = Quaternion.LookRotation(LookTarget.position - transform.position);
	}
}
