/*
 * Checks the first run, GDPR consent and withdrawal, the main menu's buttons and popups, pausing,
 * and sound routing, all through host commands. Results are read from saved preferences, scene
 * objects, audio sources and the console text captured in output. Each test begins with Start,
 * which clears saved preferences, or with ToMainMenu, which also agrees to consent. Waits are
 * placed just before and just after a transition to pin down its delay.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void StartSavesCataloguesRemindsAndAsksConsent()
	{
		// A fresh start stores "False" under an add-on key and starts the menu music. It also logs
		// a line beginning "Notification in 08:00:00: " whose text contains at least one of the
		// three messages.
		Start();
		Assert.Equal("False", PlayerPrefs.GetString("AddOn15_AddOn15"));
		string reminder = output.ToString();
		Assert.Matches("(?m)^Notification in 08:00:00: ", reminder);
		Assert.Contains(new[] { "to show your creativity", "New categories waiting", "Select from range of colors" }, m => reminder.Contains(m));
		Assert.Equal("menuBGSound", Get<AudioSource>("SoundManager").sounding[0].name);
		// Within 0.5 seconds the consent dialog has scaled to 1, and no main menu exists yet.
		Run("wait 0.5");
		Assert.Equal(1, Find("Dialog").transform.localScale.x);
		Assert.False(Live<MainMenuPanel>());
	}

	[Fact]
	public void ConsentOpensMenuAndIsRemembered()
	{
		Start();
		// Agreeing ticks the box, enables analytics and ads, stores 1 under ADS_ENABLED, and logs
		// a consent screen view. The main menu appears between 0.9 and 1.0 seconds later.
		Run("GDPRConsent.OnAgree Agree");
		Assert.True(Active("Agree/Tick"));
		Assert.True(GameManager.Instance._analytics.GetComponent<GoogleAnalytics>().enabled);
		Assert.True(GameManager.Instance._adsManager.GetComponent<AdvertisementManager>().enabled);
		Assert.Equal(1, PlayerPrefs.GetInt(GameManager.ADS_ENABLED));
		Assert.Contains("Analytics: screen view GDPRConsent Screen", output.ToString());
		Run("wait 0.9");
		Assert.False(Live<MainMenuPanel>());
		Run("wait 0.1");
		Assert.True(Live<MainMenuPanel>());

		// A second start that keeps preferences goes straight to the main menu without consent and
		// with the V4 analytics component enabled.
		Start(first: false);
		Assert.True(Live<MainMenuPanel>());
		Assert.False(Live<GDPRConsent>());
		Assert.True(GameManager.Instance._analytics.GetComponent<GoogleAnalyticsV4>().enabled);
	}

	[Fact]
	public void WithdrawalReturnsToConsentAndCrossCloses()
	{
		ToMainMenu();
		// Agreeing to withdraw logs a GDPR event, stores 0 under ADS_ENABLED, and disables
		// analytics and ads. After 1 second the consent screen has replaced the menu, and 0.5
		// seconds later its dialog has scaled to 1.
		Run("GameNavigationController.PushPanel GDPRConsentWithdrawal", "GDPRConsentWithdrawal.OnAgree");
		Assert.Contains("Analytics: event GDPR, GDPR WITHDRAWAL, Agree, 0", output.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt(GameManager.ADS_ENABLED));
		Assert.False(GameManager.Instance._analytics.GetComponent<GoogleAnalytics>().enabled);
		Assert.False(GameManager.Instance._adsManager.GetComponent<AdvertisementManager>().enabled);
		Assert.True(Active("GDPRConsentWithdrawal/Tick"));
		Run("wait 1");
		Assert.True(Live<GDPRConsent>());
		Assert.False(Live<MainMenuPanel>());
		Run("wait 0.5");
		Assert.Equal(1, Find("Dialog").transform.localScale.x);

		ToMainMenu();
		// The cross closes the withdrawal panel and leaves the main menu in place.
		Run("GameNavigationController.PushPanel GDPRConsentWithdrawal", "GDPRConsentWithdrawal.OnCross");
		Assert.False(Live<GDPRConsentWithdrawal>());
		Assert.True(Live<MainMenuPanel>());
	}

	[Fact]
	public void PlayOpensGameSelectionAfterDelay()
	{
		ToMainMenu();
		Run("MainMenuPanel.OnClickPlay");
		// Play fires one particle burst, and game selection replaces the menu between 1.4 and 1.5
		// seconds later.
		Assert.Equal(1, Get<ParticleEmitter>("ShineParticles").bursts);
		Run("wait 1.4");
		Assert.False(Live<GameSelectionPanel>());
		Run("wait 0.1");
		Assert.True(Live<GameSelectionPanel>());
		Assert.False(Live<MainMenuPanel>());
	}

	[Fact]
	public void SoundButtonSwitchesBothWaysAndFreshMenuShowsIt()
	{
		ToMainMenu();
		Run("MainMenuPanel.SoundOnBtnCallBack");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Active("MusicOff"));
		Assert.False(Active("MusicOn"));
		// The navigation test shows that pushing the store removes the menu and popping rebuilds
		// it. This step therefore checks that a rebuilt menu still shows the muted icon.
		Run("MainMenuPanel.OnClickStore", "GameNavigationController.PopMenu");
		Assert.True(Active("MusicOff"));
		Assert.False(Active("MusicOn"));
		Run("MainMenuPanel.SoundOnBtnCallBack");
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Active("MusicOn"));
		Assert.False(Active("MusicOff"));
	}

	[Fact]
	public void MenuButtonsOpenTheirScreens()
	{
		ToMainMenu();
		MainMenuPanel menu = Live<MainMenuPanel>();
		Run("MainMenuPanel.OnClickPrivacyPolicy");
		Assert.True(Live<PrivacyPolicyPanel>());
		Run("PrivacyPolicyPanel.OnOkButtonClicked");
		Assert.False(Live<PrivacyPolicyPanel>());
		// The privacy policy opens and closes over the same menu instance rather than a rebuilt
		// one.
		Assert.Same(menu, Live<MainMenuPanel>());

		Run("MainMenuPanel.OnClickMoreGames");
		// More games only plays the click sound, and nothing mentioning Chartboost is logged.
		Assert.Equal("buttonClickSound", Effects.sounding[0].name);
		Assert.DoesNotContain("Chartboost", output.ToString());

		Run("MainMenuPanel.OnClickFeedBack");
		Assert.True(Live<RateScript>());
		// The store replaces the main menu with a panel in the Store state.
		Run("RateScript.btnNotNow", "MainMenuPanel.OnClickStore");
		Assert.Equal(GameNavigationController.GameState.Store, Live<BasePanel>().state);
		Assert.False(Live<MainMenuPanel>());
	}

	[Fact]
	public void DailyBonusTicksUnlockedPrizesAndCloses()
	{
		ToMainMenu();
		PlayerPrefs.SetString("20_Hair20", "True");
		PlayerPrefs.SetString("Glasses14_Glasses14", "True");
		Run("MainMenuPanel.OnClickDailyBonus");
		// With those two keys set to "True", ticks 2 and 8 are hidden and the other seven are
		// shown.
		for (int i = 1; i <= 9; i++)
			Assert.Equal(i != 2 && i != 8, Active("Tick" + i));
		Run("DailyBonusPopup.OnCloseButtonClicked");
		Assert.False(Live<DailyBonusPopup>());
		Assert.True(Live<MainMenuPanel>());
	}

	[Fact]
	public void RateStarsFillFromLeftAndButtonsClose()
	{
		ToMainMenu();
		// Clicking star 4 and then star 2 leaves only stars 1 and 2 full, so the later click sets
		// the count.
		Run("MainMenuPanel.OnClickFeedBack", "RateScript.btnStarClicked Stars/4", "RateScript.btnStarClicked Stars/2");
		for (int i = 1; i <= 5; i++)
			Assert.Equal(i <= 2 ? "FullStar" : "EmptyStar", Get<UITexture>("Stars/" + i).mainTexture.name);
		Run("RateScript.btnNotNow");
		Assert.Contains("Analytics: event Feedback, Not Now, Button Clicked, 0", output.ToString());
		Assert.False(Live<RateScript>());

		// Rate closes the dialog and logs an "Open URL" line with a market link.
		Run("MainMenuPanel.OnClickFeedBack", "RateScript.btnRate");
		Assert.False(Live<RateScript>());
		Assert.Contains("Open URL: market://details?id=", output.ToString());
	}

	[Theory]
	[InlineData("HairSalon", typeof(FashionDollSelectionScreenPanel))]
	[InlineData("MakeupSalon", typeof(SelectionScreenPanel))]
	public void GameSelectionOpensSalonAfterDelay(string salon, System.Type screen)
	{
		ToMainMenu();
		Run("MainMenuPanel.OnClickPlay", "wait 1.5", "GameSelectionPanel." + salon);
		// Either salon button disables both salon colliders at once. The chosen salon's screen
		// appears between 1.4 and 1.5 seconds later.
		Assert.False(Get<BoxCollider>("HairSalon").enabled);
		Assert.False(Get<BoxCollider>("MakeupSalon").enabled);
		Run("wait 1.4");
		Assert.False(Object.FindObjectOfType(screen));
		Run("wait 0.1");
		Assert.True(Object.FindObjectOfType(screen));
	}

	[Fact]
	public void PauseFreezesTimers()
	{
		ToMainMenu();
		// Pausing right after Play holds off game selection for 3 seconds. After unpausing, a
		// 1.5-second wait still opens it.
		Run("MainMenuPanel.OnClickPlay", "GameManager.PauseGame", "wait 3");
		Assert.False(Live<GameSelectionPanel>());
		Run("GameManager.UnPauseGame", "wait 1.5");
		Assert.True(Live<GameSelectionPanel>());
	}

	[Fact]
	public void EffectsCutEachOtherAndMuteTouchesMusicAlone()
	{
		ToMainMenu();
		AudioSource music = Get<AudioSource>("SoundManager");
		// The popper sound cuts off the shower sound on the effects source. The celebration sound
		// plays on the music source next to the menu music, and the popper sound keeps playing.
		Run("SoundManager.PlayShowerSound", "SoundManager.PlayPopperSound");
		Assert.Equal(new[] { "popperSound" }, Effects.sounding.ConvertAll(c => c.name));
		Run("SoundManager.PlayCelebrationSound");
		Assert.Equal(new[] { "menuBGSound", "celebrationSound" }, music.sounding.ConvertAll(c => c.name));
		Assert.Equal(new[] { "popperSound" }, Effects.sounding.ConvertAll(c => c.name));
		// Muting and unmuting change only the music source; the effects source stays unmuted.
		Run("SoundManager.PlayMuteSound");
		Assert.True(music.mute);
		Assert.False(Effects.mute);
		Run("SoundManager.PlayUnMuteSound");
		Assert.False(music.mute);
	}
}
