/*
 * Shows the daily bonus result. Start turns the wheel tween's end angle to the stored slot and
 * names that slot's item. Closing plays the slide-in tween in reverse, then pops the menu a second
 * later.
 */
using UnityEngine;

public class CongratulationPopUp : BasePanel {

	public TweenRotation circle;
	public UILabel label;
	public UILabel itemTag;
	public int numberOfItems;
	public string[] itemNames;
	string Daily_Bonus_Index = "DBIndex";

	void Start(){
		int index = PlayerPrefs.GetInt (Daily_Bonus_Index);
		// Slots are 1-based, and the step is integer degrees per item. With 8 items and index 3, 2
		// × 45 = 90 degrees are added.
		circle.to.z += ((index - 1) *(360/numberOfItems));
		itemTag.text = itemNames [index -1];
	}

	public void CongratulationCrossButtonClicked()
	{
		GetComponent<TweenPosition> ().PlayReverse ();
		Invoke ("CongratulationsPopup",1.0f);
	}
	
	void CongratulationsPopup()
	{
		GameNavigationController.Instance.PopMenu ();
	}

	public void ShowLabelTag()
	{
		label.gameObject.SetActive (true);
		itemTag.gameObject.SetActive (true);
	}
}
