using UnityEngine;

/// <summary>
/// On the Opening's camera, as its animation would be: at each of its Inspector times (seconds from
/// the scene's start) it advances the running event one step with CityManager.RunEvent(0), while
/// that event plays as a movie (isMovie). Event 18's narration steps advance no other way.
/// </summary>
[System.Serializable]
public class CityMovie : MonoBehaviour
{
	public float[] Times;
	
	private CityManager event_;
	private float sec;
	private int next;
	
	public void Start()
	{
		event_ = (CityManager)GameObject.Find("Managers").GetComponent(typeof(CityManager));
	}
	
	public void Update()
	{
		sec += Time.deltaTime;
		if(next < Times.Length && Times[next] <= sec)
		{
			next++;
			if(event_.isMovie) event_.RunEvent(0);
		}
	}
}
