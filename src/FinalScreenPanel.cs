/*
 * Final screen with home, next-character, rate and share buttons. Sharing calls the share
 * singleton, hides the buttons and shows both logos, then restores them after 0.7 seconds.
 */
using UnityEngine;
using ChartboostSDK;

public class FinalScreenPanel : BasePanel 
{
	public GameObject[] buttons;
	public GameObject zalvoVoLogo;
	public GameObject gameLogo;

	// Use this for initialization
	void Start () 
	{
		GoogleAnalytics.LogScreenView ("Final Screen");
	}
	
	void Update () {
	
	}
	
	private void ShowAd ()
	{
		Debug.Log ("Final Screen Interst");
	}
	
	public void HomeButtonPressed()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound ();
		GameNavigationController.Instance.PopMenuToState (GameNavigationController.GameState.MainMenu);
	}

	public void SharebuttonPressed()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound ();
		Singleton<NativeShareTest>.Instance.OnShare();
		// SetItemsOn undoes exactly these changes, so both methods must toggle the same objects.
		foreach (GameObject g in buttons) 
		{
			g.SetActive (false);
		}
		zalvoVoLogo.SetActive (true);
		gameLogo.SetActive (true);
		Invoke ("SetItemsOn", 0.7f);
	}

	public void SetItemsOn()
	{
		zalvoVoLogo.SetActive (false);
		gameLogo.SetActive (false);
		foreach (GameObject g in buttons) 
		{
			g.SetActive (true);
		}
	}
	
	public void RateButtonPressed(){
		Singleton<SoundManager>.Instance.PlayButtonSound ();
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.RateusPopup);
	}
	
	public void MoreGamesButtonPressed()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound ();

	}	

	public void NextcharacterClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonSound ();
		GameNavigationController.Instance.PopMenuToState (GameNavigationController.GameState.GameSelection);
	}
}
