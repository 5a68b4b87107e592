/*
 * Main menu. Each button plays the click sound and then pushes a panel, shows Chartboost more-apps
 * content, or toggles sound. Sound state lives only in AudioListener.volume; Start reads it to
 * show the matching icon, and the toggle flips it between 0 and 1.
 */
using UnityEngine;
using ChartboostSDK;

public class MainMenuPanel : BasePanel 
{
	public GameObject musicOn;
	public GameObject musicOff;

	void OnEnable () 
	{
	}

	// Use this for initialization
	void Start () 
	{
		GoogleAnalytics.LogScreenView ("MainMenuScreen");
		// Any nonzero volume counts as on, so only exactly 0 shows the off icon.
		if (AudioListener.volume == 0) {
			musicOff.SetActive (true);
			musicOn.SetActive (false);
		} else {
			musicOff.SetActive (false);
			musicOn.SetActive (true);
		}
	}


	public void OnClickPrivacyPolicy()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound ();
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.PrivacyPolicy);
	}

	public void OnClickPlay()
	{
		EmitShineParticles.Instance.EmitTheParticles ();
		Singleton<SoundManager>.Instance.PlayButtonSound ();
		// The push waits 1.5 seconds so the particles play first. Another tap meanwhile starts the
		// wait again, so the panel is pushed once.
		CancelInvoke ();
		Invoke ("DelayedSelection",1.5f);
	}
	
	void DelayedSelection()
	{
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.GameSelection);
	}
	
	public void OnClickStore()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound ();
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.Store);
	}

	public void OnClickMoreGames()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound ();
		// Nothing is shown if no more-apps content is available for the default location.
		if (Chartboost.hasMoreApps (CBLocation.Default)) {
			Chartboost.showMoreApps (CBLocation.Default);
		}
	}

	public void OnClickDailyBonus()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound ();
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.DailyBonusPopup);
	}
	
	public void OnClickFeedBack()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound ();
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.RateusPopup);
	}

	public void SoundOnBtnCallBack()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound ();
		// AudioListener.volume is global, so this mutes all game audio, not just music.
		if (AudioListener.volume == 0) {
			AudioListener.volume = 1;
			musicOff.SetActive (false);
			musicOn.SetActive (true);
		} else {
			AudioListener.volume = 0;
			musicOff.SetActive (true);
			musicOn.SetActive (false);
		}
	}
}
