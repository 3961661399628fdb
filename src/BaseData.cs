using UnityEngine;

/// <summary>
/// One base of the world map, on the base's object. The owner is a unit index (0 the player); a
/// base belongs to its owner's country. Army is the garrison, Tax the share of income the
/// minister keeps for the military budget, in percent.
/// </summary>
[System.Serializable]
public class BaseData : MonoBehaviour
{
	public int BaseID;
	private string BaseName = string.Empty;
	private int BaseOwner;
	private int Army;
	private int Tax;
	private bool IsCity;
	
	public void SetBaseName(string name)
	{
		BaseName = name;
	}
	
	public string GetBaseName()
	{
		return BaseName;
	}
	
	public void SetBaseOwner(int id)
	{
		BaseOwner = id;
	}
	
	public int GetBaseOwner()
	{
		return BaseOwner;
	}
	
	public void SetArmy(int num)
	{
		Army = num;
	}
	
	public int GetArmy()
	{
		return Army;
	}
	
	public void SetTax(int num)
	{
		Tax = num;
	}
	
	public int GetTax()
	{
		return Tax;
	}
	
	public void SetIsCity(bool city)
	{
		IsCity = city;
	}
	
	public bool GetIsCity()
	{
		return IsCity;
	}
}
