/*
 * Withdrawal popup. Agreeing logs the event, turns ads and analytics off and shows a tick, then
 * after one second pops back to the consent popup. The cross only pops this panel.
 */
using UnityEngine;
using System.Collections;

public class GDPRConsentWithdrawal : BasePanel {

	public GameObject tick;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	
	public void OnAgree ()
	{
		GoogleAnalytics.LogEvent("GDPR","GDPR WITHDRAWAL","Agree",0);
			Singleton<GameManager>.Instance.Ads_Enabled = false;
			Singleton<GameManager>.Instance.OnAnalyticsComponentDisable();
		tick.SetActive (true);
		StartCoroutine ("OnResumeGame");
	}

	public void OnCross()
	{
		GameNavigationController.Instance.PopMenu();
	}
	
	IEnumerator OnResumeGame()
	{
		yield return new WaitForSeconds (1.0f);
		GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.GDPRConsentPopup);
	}
}
