using UnityEngine;

/// <summary>
/// Washing part of the hair salon. Each finished tool names the washing item that comes next, and Next swaps the
/// washing part for the hair make-over inside this panel.
/// </summary>
public class WashingScenePanel : BasePanel
{
	public GameObject[] washingItems;
	public GameObject washingObject;
	public GameObject makeoverObject;

	public void EnablewashingItem(string itemName)
	{
		foreach (GameObject item in washingItems)
		{
			if (item.name == itemName)
			{
				item.SetActive(true);
			}
		}
	}

	public void NextButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound();
		washingObject.SetActive(false);
		makeoverObject.SetActive(true);
	}
}
