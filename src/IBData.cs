using UnityEngine;

/// <summary>
/// One independent camp (IB) of the world map, on its object: its name, its kind (IBType as an
/// int, as the events compare it) and its army.
/// </summary>
[System.Serializable]
public class IBData : MonoBehaviour
{
	private string BaseName = string.Empty;
	private int Type;
	private int Army;
	
	public void SetBaseName(string name)
	{
		BaseName = name;
	}
	
	public string GetBaseName()
	{
		return BaseName;
	}
	
	public void SetIBType(int type)
	{
		Type = type;
	}
	
	public int GetIBType()
	{
		return Type;
	}
	
	public void SetArmy(int num)
	{
		Army = num;
	}
	
	public int GetArmy()
	{
		return Army;
	}
}
