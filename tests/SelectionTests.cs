/*
 * Checks the hair and makeup character screens, locked characters and their unlock popups, the
 * unlock congratulation popup, the daily bonus wheel, and the navigation stack. A character shows
 * as locked when "True" is stored under its key before its screen is built.
 * PickLockedMakeUpCharacter sets that key after the screen is already shown, so it pops the screen
 * and pushes it again. Waits bracket each panel delay so the asserts show the change happens
 * within a tenth of a second of it.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : SceneTest
{
	void ToSalon(string salon)
	{
		ToMainMenu();
		Run("MainMenuPanel.OnClickPlay", "wait 1.5", "GameSelectionPanel." + salon, "wait 1.5");
	}

	[Fact]
	public void HairCharacterGridSlidesInAndPickOpensWashing()
	{
		ToSalon("HairSalon");
		// The grid tweens in from x -1202 and has already moved past that point. Scrolling and
		// centring stay off until the slide ends, within 1 second.
		Assert.Equal(-1202, Get<TweenPosition>("Characters").from.x);
		Assert.Equal("Characters", Find("3").transform.parent.gameObject.name);
		Assert.True(Find("Characters").transform.localPosition.x > -1202);
		Assert.False(Get<MyScrollViewReal>("Characters").enabled);
		Run("wait 1");
		Assert.True(Get<MyScrollViewReal>("Characters").enabled);
		Assert.True(Get<UICenterOnChild>("Characters").enabled);

		// Picking index 2 sets CharacterNumber to 3, fires one particle burst and disables the
		// character colliders. The washing scene replaces the panel between 1.9 and 2.0 seconds
		// later.
		Run("FashionDollSelectionScreenPanel.OnCharacterSelection 2");
		Assert.Equal(3, GameManager.Instance.CharacterNumber);
		Assert.Equal(1, Get<ParticleEmitter>("CharacterParticles").bursts);
		Assert.False(Get<BoxCollider>("0").enabled);
		Run("wait 1.9");
		Assert.True(Live<FashionDollSelectionScreenPanel>());
		Run("wait 0.1");
		Assert.False(Live<FashionDollSelectionScreenPanel>());
		Assert.True(Active("WashingScene"));
	}

	[Fact]
	public void AdShownDuringPickDelayDropsSwitchAndFreesCharacters()
	{
		ToSalon("HairSalon");
		Run("FashionDollSelectionScreenPanel.OnCharacterSelection 2");
		// If an ad impression is visible during the pick delay, the switch is dropped: the panel
		// stays open and the character colliders are enabled again.
		ChartboostSDK.Chartboost.impressionVisible = true;
		Run("wait 2");
		ChartboostSDK.Chartboost.impressionVisible = false;
		Assert.True(Live<FashionDollSelectionScreenPanel>());
		Assert.True(Get<BoxCollider>("0").enabled);
	}

	[Fact]
	public void LockedHairCharacterLeavesGridShortAndOpensUnlock()
	{
		Start();
		PlayerPrefs.SetString("2_Mauli", "True");
		PlayerPrefs.SetString("3_Mia", "True");
		Run("GDPRConsent.OnAgree Agree", "wait 1", "MainMenuPanel.OnClickPlay", "wait 1.5", "GameSelectionPanel.HairSalon", "wait 1.5");
		// With two characters locked, the slide starts at -793 instead of -1202, and character 3
		// is hidden. Picking locked character 2 keeps the panel open and pushes WatchVideoPopUp
		// with Mauli as the unlock item.
		Assert.Equal(-793, Get<TweenPosition>("Characters").from.x);
		Assert.False(Active("3"));
		Assert.True(Active("2/Lock"));
		Assert.False(Active("1/Lock"));
		Run("FashionDollSelectionScreenPanel.OnCharacterSelection 2");
		Assert.Equal("Character Mauli", InAppPurchases.Instance.itemToUnlockText);
		Assert.Equal("Mauli", InAppPurchases.Instance.itemToUnlock.itemName);
		Assert.Equal("LockedCharacter", InAppPurchases.Instance.itemToUnlockTexture.name);
		Assert.True(Live<FashionDollSelectionScreenPanel>());
		Assert.Equal(GameNavigationController.GameState.WatchVideoPopUp, Find("WatchVideoPopUp").GetComponent<BasePanel>().state);
	}

	[Fact]
	public void MakeUpCharacterPickOpensSpa()
	{
		ToMainMenu();
		GameManager.Instance.selectedCharacterIndex = 2;
		Run("MainMenuPanel.OnClickPlay", "wait 1.5", "GameSelectionPanel.MakeupSalon", "wait 1.5");
		// Entering the makeup salon resets selectedCharacterIndex from 2 to 0. A pick then stores
		// the index itself, unlike CharacterNumber in the hair salon, and the spa opens between
		// 1.4 and 1.5 seconds later.
		Assert.Equal(0, GameManager.Instance.selectedCharacterIndex);
		Run("SelectionScreenPanel.OnCharacterSelection 2");
		Assert.Equal(2, GameManager.Instance.selectedCharacterIndex);
		Assert.False(Get<BoxCollider>("1").enabled);
		Run("wait 1.4");
		Assert.True(Live<SelectionScreenPanel>());
		Run("wait 0.1");
		Assert.False(Live<SelectionScreenPanel>());
		Assert.True(Active("SpaScene"));
	}

	void PickLockedMakeUpCharacter()
	{
		Start();
		Run("GDPRConsent.OnAgree Agree", "wait 1", "MainMenuPanel.OnClickPlay", "wait 1.5", "GameSelectionPanel.MakeupSalon", "wait 1.5");
		PlayerPrefs.SetString("1_Amelia", "True");
		// The lock key is set after the screen is built, so popping and pushing SelectionScene2
		// rebuilds the screen with character 1 locked.
		Run("GameNavigationController.PopMenu", "GameNavigationController.PushPanel SelectionScene2");
		Assert.True(Active("1/Lock"));
		Assert.False(Active("0/Lock"));
		Run("SelectionScreenPanel.OnCharacterSelection 1");
	}

	[Fact]
	public void LockedMakeUpCharacterOpensUnlock()
	{
		PickLockedMakeUpCharacter();
		Assert.Equal("Amelia", InAppPurchases.Instance.itemToUnlockText);
		Assert.Equal("LockedCharacter", InAppPurchases.Instance.itemToUnlockTexture.name);
		Assert.True(Active("WatchVideoPopUp"));
		// Even 2 seconds after the locked pick, the selection screen is still open.
		Run("wait 2");
		Assert.True(Live<SelectionScreenPanel>());
	}

	[Fact]
	public void UnlockCongratulationShowsScaledPictureThenFades()
	{
		PickLockedMakeUpCharacter();
		Run("GameNavigationController.PushPanel CongratzPopup");
		Assert.Equal("Amelia", Get<UILabel>("CongratzPopup/Name").text);
		UITexture picture = Get<UITexture>("CongratzPopup/Picture");
		Assert.Equal("LockedCharacter", picture.mainTexture.name);
		// The unlock picture is shown at 218 by 290. The popup stays fully opaque through 4.9
		// seconds, is fading by 5.4 seconds, and is gone by 6.1 seconds, leaving WatchVideoPopUp
		// active.
		Assert.Equal(290, picture.height);
		Assert.Equal(218, picture.width);
		Run("wait 4.9");
		Assert.Equal(1, Get<UIWidget>("CongratzPopup").alpha);
		Run("wait 0.5");
		Assert.True(Get<UIWidget>("CongratzPopup").alpha < 1);
		Run("wait 0.7");
		Assert.False(Live<CongratzPopup>());
		Assert.True(Active("WatchVideoPopUp"));
	}

	[Fact]
	public void DailyBonusWheelStopsOnSavedPrize()
	{
		ToMainMenu();
		PlayerPrefs.SetInt("DBIndex", 4);
		Run("GameNavigationController.PushPanel CongratulationPopUp");
		// With DBIndex 4, the wheel's target z is 720 + 3 × 40 = 840, which is the angle it rests
		// at after 3.1 seconds. At that point the label and the "Add-on 13" prize appear.
		Assert.Equal(720 + 3 * 40, Get<TweenRotation>("Wheel").to.z);
		Assert.Equal("Add-on 13", Get<UILabel>("Prize").text);
		Assert.False(Active("Prize"));
		Run("wait 2.9");
		Assert.False(Active("Label"));
		Run("wait 0.2");
		Assert.True(Active("Label"));
		Assert.True(Active("Prize"));
		Assert.Equal(840, Find("Wheel").transform.localEulerAngles.z);
		// The cross closes the wheel popup between 0.9 and 1.0 seconds later and returns to the
		// main menu.
		Run("CongratulationPopUp.CongratulationCrossButtonClicked", "wait 0.9");
		Assert.True(Live<CongratulationPopUp>());
		Run("wait 0.1");
		Assert.False(Live<CongratulationPopUp>());
		Assert.True(Live<MainMenuPanel>());
	}

	[Fact]
	public void NavigationKeepsPopupsOverLivePanelsAndRebuildsHiddenOnes()
	{
		ToMainMenu();
		MainMenuPanel menu = Live<MainMenuPanel>();
		// A popup sits over the live menu instance. Pushing Store removes both the menu and the
		// popup, and popping rebuilds both, with a new menu instance.
		Run("GameNavigationController.PushPanel RateusPopup");
		Assert.Same(menu, Live<MainMenuPanel>());
		Run("GameNavigationController.PushPanel Store");
		Assert.False(menu);
		Assert.False(Live<RateScript>());
		Run("GameNavigationController.PopMenu");
		Assert.True(Live<RateScript>());
		MainMenuPanel fresh = Live<MainMenuPanel>();
		Assert.True(fresh);
		Assert.NotSame(menu, fresh);

		// PopMenuToState MainMenu removes every panel above the menu, including the popup that was
		// rebuilt under it.
		Run("GameNavigationController.PushPanel GameSelection", "GameNavigationController.PushPanel DailyBonusPopup",
			"GameNavigationController.PopMenuToState MainMenu");
		Assert.False(Live<DailyBonusPopup>());
		Assert.False(Live<GameSelectionPanel>());
		Assert.False(Live<RateScript>());
		Assert.True(Live<MainMenuPanel>());
	}
}
