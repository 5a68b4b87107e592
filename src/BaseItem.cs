/*
 * Describes a purchasable item whose locked state is kept in PlayerPrefs, not in a field, under a
 * key built from its id and name.
 */
using UnityEngine;

public class BaseItem
{

	public string id;
	public string itemName;
	public CurrencyType currencyType;
	public float price;
	

	public BaseItem(){}
	public BaseItem(string id, string itemName,CurrencyType currencyType, float price, bool isLocked)
	{
		this.id = id;
		this.itemName = itemName;
		this.currencyType = currencyType;
		this.price = price;
		this.isLocked = isLocked;

	}
	

	
	public bool isLocked
	{
		get
		{
			// The key is id, an underscore, then itemName ("7" and "Red" give "7_Red"); a missing
			// key counts as locked.
			if( PlayerPrefs.GetString(id+"_"+itemName, "True").CompareTo("True") == 0 )
				return true;
			else
				return false;
		}
		set
		{
			bool temp = PlayerPrefs.GetString(id+"_"+itemName, "True").CompareTo("True") == 0;
			
			// Unlocking writes "False" for good, while setting true writes only while the item is
			// still locked, so an item never relocks; the constructor's isLocked argument follows
			// the same rule.
			if(value == true && temp == true)
				PlayerPrefs.SetString(id+"_"+itemName, "True");
			else if(value == false)
				PlayerPrefs.SetString(id+"_"+itemName, "False");
		}
	}
	
	public enum CurrencyType
	{
		Default,
		XP,
		Coins,
		Gems
	}
	
}
