using UnityEngine;
using System.Collections;

public class GDPRConsent : BasePanel 
{
	public GameObject tick;
	public GameObject panelContainer;

	// Use this for initialization
	void Start () 
	{
		// If consent was already given, the dialog is skipped: analytics is enabled and the main
		// menu is pushed. Otherwise the consent panel scales in.
		if(Singleton<GameManager>.Instance.Ads_Enabled){
			Singleton<GameManager>.Instance.OnAnalyticsComponentEnable();
			GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.MainMenu);
		}else{
			panelContainer.GetComponent<TweenScale> ().PlayForward ();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	
	public void OnAgree (GameObject Obj)
	{
		Singleton<GameManager>.Instance.Ads_Enabled = true;
		Singleton<GameManager>.Instance.OnAnalyticsComponentEnable();
		GoogleAnalytics.LogScreenView ("GDPRConsent Screen");
		// Stops the button's scale animation so the tick shows on a still button. The menu follows
		// after one second; another tap meanwhile starts the wait again, so it is pushed once.
		Obj.GetComponent<TweenScale> ().enabled = false;
		tick.SetActive (true);
		StopCoroutine ("OnResumeGame");
		StartCoroutine ("OnResumeGame");
	}
	
	IEnumerator OnResumeGame()
	{
		yield return new WaitForSeconds (1.0f);
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.MainMenu);
	}
}
