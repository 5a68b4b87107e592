/*
 * Lists the daily bonus rewards and, on Start, shows a tick next to each one already unlocked. The
 * close button plays a sound and pops the panel.
 */
using UnityEngine;
public class DailyBonusPopup : BasePanel 
{
	public GameObject[] ticks;
	
	// Use this for initialization
	void Start ()
	{
		TickTick ();
	}
	
	public void OnCloseButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound ();
		GameNavigationController.Instance.PopMenu ();	
	}
	
	/// <summary>
	/// Tick slots are fixed: 0–2 map to hair keys 19–21, 3–5 to add-ons 13–15 and 6–8 to glasses
	/// 13–15. So ticks needs at least nine entries, and each key must exist in its dictionary.
	/// </summary>
	void TickTick()
	{
		if(!Singleton<GameManager>.Instance.hairsDictionary2["19"].isLocked){
			ticks [0].SetActive (true);
		}
		if(!Singleton<GameManager>.Instance.hairsDictionary2["20"].isLocked){
			ticks [1].SetActive (true);
		}
		if(!Singleton<GameManager>.Instance.hairsDictionary2["21"].isLocked){
			ticks [2].SetActive (true);
		}	
		if(!Singleton<GameManager>.Instance.addOnDictionary["AddOn13"].isLocked){
			ticks [3].SetActive (true);
		}
		if(!Singleton<GameManager>.Instance.addOnDictionary["AddOn14"].isLocked){
			ticks [4].SetActive (true);
		}
		if(!Singleton<GameManager>.Instance.addOnDictionary["AddOn15"].isLocked){
			ticks [5].SetActive (true);
		}	
		if(!Singleton<GameManager>.Instance.glassesDictionary["Glasses13"].isLocked){
			ticks [6].SetActive (true);
		}
		if(!Singleton<GameManager>.Instance.glassesDictionary["Glasses14"].isLocked){
			ticks [7].SetActive (true);
		}
		if(!Singleton<GameManager>.Instance.glassesDictionary["Glasses15"].isLocked){
			ticks [8].SetActive (true);
		}		
	}
}
