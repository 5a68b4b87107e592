using UnityEngine;

/// <summary>
/// Spa part of the make-up salon. Each finished tool names the tool or table group that comes next, and Next swaps
/// the spa part for the make-up make-over inside this panel.
/// </summary>
public class SpaScenePanel : BasePanel
{
	public GameObject[] spaItems;
	public GameObject spaObject;
	public GameObject makeoverObject;

	public void EnableNextItem(string itemName)
	{
		ShowItem(itemName);
	}

	public void EnableMainTableItems(string itemName)
	{
		ShowItem(itemName);
	}

	public void EnableNextItemFirstScene(string itemName)
	{
		ShowItem(itemName);
	}

	public void NextButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		spaObject.SetActive(false);
		makeoverObject.SetActive(true);
	}

	void ShowItem(string itemName)
	{
		foreach (GameObject item in spaItems)
		{
			if (item.name == itemName)
			{
				item.SetActive(true);
			}
		}
	}
}
