/*
 * Drives the makeup salon's spa and make-over screens through host commands and checks the scene
 * after each step. Private helpers replay the spa stages in order: shower, eye roller, plucker,
 * pimple popper, then mask cream and the second shower. Each test replays the earlier stages
 * before probing its own, because the tests show a stage's tool becomes active only after the
 * previous stage finishes. ToNext replays the whole spa so the make-over tests can start from its
 * Next button. The waits are set just before and just after a transition so the asserts can check
 * both sides of it.
 */
using UnityEngine;
using Xunit;

public class MakeUpSalonTests : SceneTest
{
	/// <summary>
	/// Enters the spa by picking character 1 in the makeup salon. Each 1.5-second wait covers a
	/// panel delay that the menu and selection tests show ends between 1.4 and 1.5 seconds.
	/// </summary>
	void ToSpa()
	{
		ToMainMenu();
		Run("MainMenuPanel.OnClickPlay", "wait 1.5", "GameSelectionPanel.MakeupSalon", "wait 1.5", "SelectionScreenPanel.OnCharacterSelection 1", "wait 1.5");
	}

	/// <summary>
	/// The 5.3 seconds equal the total wait (0.1 + 0.1 + 5.1) after which the shower test sees the
	/// dirt washed away and the eye roller active.
	/// </summary>
	void Shower()
	{
		Run("press Shower", "drag Shower onto Dirt", "wait 5.3", "release Shower");
	}

	/// <summary>
	/// The 3.2 seconds equal the 1 + 2.2 seconds after which the eye roller test sees the dark
	/// circles gone and the plucker group open.
	/// </summary>
	void Roller()
	{
		Run("press EyeRoller", "drag EyeRoller onto DarkCircles", "wait 3.2", "release EyeRoller");
	}

	/// <summary>
	/// Carries one hair to the tray. The 0.5 and 0.6 second waits match the ones the plucker test
	/// uses before it sees the tray in place and the hair gone.
	/// </summary>
	void PluckHair(int hair)
	{
		Run("drag Plucker onto Hair" + hair, "wait 0.5", "drag Plucker onto Tray", "wait 0.6");
	}

	/// <summary>
	/// Keeps the plucker held across all five hairs, in order from 1 to 5. The plucker test shows
	/// the next hair's collider stays off until the current hair reaches the tray.
	/// </summary>
	void Pluck()
	{
		Run("press Plucker");
		for (int i = 1; i <= 5; i++)
			PluckHair(i);
		Run("release Plucker");
	}

	/// <summary>
	/// The popper test needs 0.9 + 0.1 seconds after the fifth pimple before the popper hides, so
	/// the final 1-second wait lets the mask stage open.
	/// </summary>
	void Pop()
	{
		Run("press PimplePopper");
		for (int i = 1; i <= 5; i++)
			Run("drag PimplePopper onto Pimple" + i, "wait 0.4");
		Run("release PimplePopper", "wait 1");
	}

	/// <summary>
	/// Runs every spa stage, which leaves Spa/Next active as the starting point for the make-over
	/// tests.
	/// </summary>
	void ToNext()
	{
		ToSpa();
		Shower();
		Roller();
		Pluck();
		Pop();
		Run("press MaskCream", "drag MaskCream onto FaceMask", "wait 5.3", "release MaskCream");
		Run("press Shower1", "drag Shower1 onto FaceMask", "wait 5.3", "release Shower1");
	}

	[Fact]
	public void ShowerTurnsToCentreAndWashesDirt()
	{
		ToSpa();
		// At the start the tweezer is the only active tool. Every later tool, both tool groups and
		// the Next button are hidden.
		Assert.True(Active("Tweezer"));
		foreach (string item in new[] { "EyeRoller", "Plucker", "PimplePopper", "Mask", "Shower1", "PluckerAndPimplePopper", "MaskAndShower1", "Spa/Next" })
			Assert.False(Active(item));
		// As soon as the shower reaches the dirt, the progress bar appears. The shower's x scale
		// is -1 and the spray's x velocity is 0.5, and dragging the shower by 60 on x flips the
		// sign of both.
		Run("press Shower", "drag Shower onto Dirt", "wait 0.1");
		Assert.True(Active("BarHolder"));
		Assert.Equal(-1, Find("Shower").transform.localScale.x);
		Assert.Equal(0.5f, Get<ParticleEmitter>("Shower/Spray").worldVelocity.x);
		Run("drag Shower 60 0", "wait 0.1");
		Assert.Equal(1, Find("Shower").transform.localScale.x);
		Assert.Equal(-0.5f, Get<ParticleEmitter>("Shower/Spray").worldVelocity.x);
		// Adding 5.1 seconds brings the total to 5.3. The dirt's alpha is then below zero, the
		// shower and bar are hidden, and the eye roller is shown.
		Run("wait 5.1");
		Assert.True(Get<UITexture>("Dirt").alpha < 0);
		Assert.False(Active("Shower"));
		Assert.False(Active("BarHolder"));
		Assert.True(Active("EyeRoller"));
	}

	[Fact]
	public void EyeRollerFadesDarkCircles()
	{
		ToSpa();
		Shower();
		Run("press EyeRoller", "drag EyeRoller onto DarkCircles", "wait 1");
		// One second into rolling, the roller is tilted to 30 degrees and the dark circles' alpha
		// is 0.68 to three decimals. After 2.2 more seconds the alpha is below zero and the
		// plucker group opens.
		Assert.Equal(30, Find("EyeRoller").transform.localEulerAngles.z);
		Assert.Equal(0.68f, Get<UITexture>("DarkCircles").alpha, 3);
		Run("wait 2.2");
		Assert.True(Get<UITexture>("DarkCircles").alpha < 0);
		Assert.False(Active("EyeRoller"));
		Assert.True(Active("PluckerAndPimplePopper"));
		Assert.True(Active("Plucker"));
	}

	[Fact]
	public void PluckerCarriesFiveHairsToTray()
	{
		ToSpa();
		Shower();
		Roller();
		Run("press Plucker", "drag Plucker onto Hair1");
		// A grabbed hair is reparented under PluckerTip, and the next hair's collider turns off,
		// so only one hair can be carried at a time.
		Assert.Equal("PluckerTip", Find("Hair1").transform.parent.gameObject.name);
		Assert.False(Get<BoxCollider>("Hair2").enabled);
		Run("wait 0.5");
		// Once the hair drops on the tray, the bar moves by 0.2, one fifth per hair, and the tray
		// moves past x 400. The next hair's collider is also switched back on.
		Assert.Equal(400, Find("Tray").transform.position.x);
		Run("drag Plucker onto Tray", "wait 0.6");
		Assert.Equal(0.2f, Get<UIProgressBar>("Spa/BarHolder/Bar").value, 2);
		Assert.False(Active("Hair1"));
		Assert.True(Get<BoxCollider>("Hair2").enabled);
		Assert.True(Find("Tray").transform.position.x > 400);
		for (int i = 2; i <= 5; i++)
			PluckHair(i);
		// After all five hairs the bar reads 1, and the plucker is hidden with its collider and
		// drag disabled, handing over to the pimple popper.
		Assert.Equal(1, Get<UIProgressBar>("Spa/BarHolder/Bar").value, 2);
		Assert.False(Active("Plucker"));
		Assert.False(Get<BoxCollider>("Plucker").enabled);
		Assert.False(Get<UIDragObject>("Plucker").enabled);
		Assert.True(Active("PimplePopper"));
	}

	[Fact]
	public void PopperPopsFivePimples()
	{
		ToSpa();
		Shower();
		Roller();
		Pluck();
		Run("press PimplePopper");
		for (int i = 1; i <= 4; i++)
		{
			Run("drag PimplePopper onto Pimple" + i, "wait 0.4");
			Assert.False(Active("Pimple" + i));
			// After the i-th pop the bar must lie between 0.2·i and 0.2·i + 0.04. For example,
			// after the second pop it must read between 0.4 and 0.44.
			Assert.InRange(Get<UIProgressBar>("Spa/BarHolder/Bar").value, 0.2f * i, 0.2f * i + 0.04f);
		}
		// At 0.9 seconds after the fifth pop the bar is exactly 1, but the popper is still
		// visible. It hides 0.1 seconds later, when the mask group takes over.
		Run("drag PimplePopper onto Pimple5", "wait 0.9");
		Assert.Equal(1, Get<UIProgressBar>("Spa/BarHolder/Bar").value);
		Assert.True(Active("PimplePopper"));
		Run("wait 0.1");
		Assert.False(Active("PimplePopper"));
		Assert.True(Active("MaskAndShower1"));
		Assert.True(Active("Mask"));
	}

	[Fact]
	public void MaskFillsThenSecondShowerRinsesIt()
	{
		ToSpa();
		Shower();
		Roller();
		Pluck();
		Pop();
		// After 5.2 seconds of mask cream the second shower is still hidden. By 5.3 seconds the
		// mask's alpha exceeds 1 and the second shower appears, and 5.3 seconds of rinsing then
		// takes the alpha below zero and shows Spa/Next.
		Run("press MaskCream", "drag MaskCream onto FaceMask", "wait 5.2");
		Assert.False(Active("Shower1"));
		Run("wait 0.1");
		Assert.True(Get<UITexture>("FaceMask").alpha > 1);
		Assert.False(Active("Mask"));
		Assert.True(Active("Shower1"));
		Run("press Shower1", "drag Shower1 onto FaceMask", "wait 5.3");
		Assert.True(Get<UITexture>("FaceMask").alpha < 0);
		Assert.False(Active("Shower1"));
		Assert.True(Active("Spa/Next"));
	}

	[Fact]
	public void TweezerPlucksUniBrowAndAsksForWax()
	{
		ToSpa();
		Run("press Tweezer", "drag Tweezer onto UniBrow1");
		// The first tweezer touch switches the face to disgusted lips and a squinting eye with the
		// left lid open. One second later the lips are normal and the left eye is back.
		Assert.Equal("DisgustLips", Get<UITexture>("Spa/Lips").mainTexture.name);
		Assert.True(Active("SquintEye"));
		Assert.Equal("OpenLid", Get<UITexture>("LidLeft").mainTexture.name);
		Run("wait 1");
		Assert.Equal("NormalLips", Get<UITexture>("Spa/Lips").mainTexture.name);
		Assert.True(Active("LeftEye"));
		// Carries three unibrow hairs to TweezerTray. After release, the test checks that the
		// tweezer's collider and drag are off, no bar shows, the GameManager plucker flag is
		// false, and no "has no receiver" message was logged.
		for (int i = 1; i <= 3; i++)
			Run("drag Tweezer onto UniBrow" + i, "wait 0.5", "drag Tweezer onto TweezerTray", "wait 0.6");
		Run("release Tweezer", "wait 0.5");
		Assert.False(Get<BoxCollider>("Tweezer").enabled);
		Assert.False(Get<UIDragObject>("Tweezer").enabled);
		Assert.False(Active("BarHolder"));
		Assert.False(GameManager.Instance.isPluckerApplying);
		Assert.DoesNotContain("has no receiver", output.ToString());
		// Finishing the unibrow does not open the eye roller stage.
		Assert.False(Active("EyeRoller"));
	}

	[Fact]
	public void MakeOverStartsWithCharacterAndBlinks()
	{
		ToNext();
		Run("SpaScenePanel.NextButtonClicked", "wait 0.1");
		Assert.False(Active("Spa"));
		// Right after the spa closes, the make-over script's girlFeatures hold these six textures
		// in this order, and the girl's hair texture is named "2".
		Assert.Equal(new[] { "body", "eyesBase", "Lens1", "blink1", "blink2", "Lens1" }, System.Array.ConvertAll(Live<MakeOverScript>().girlFeatures, f => f.mainTexture.name));
		Assert.Equal("2", Get<UITexture>("Girl/Hair").mainTexture.name);
		Run("wait 1");
		// The eyes are closed at 1 second, open again after 3.1 more seconds (0.25 + 2.85), and
		// closed again 0.1 seconds later.
		Assert.True(Active("ClosedEyes"));
		Assert.False(Active("OpenEyes"));
		Run("wait 0.25", "wait 2.85");
		Assert.True(Active("OpenEyes"));
		Run("wait 0.1");
		Assert.True(Active("ClosedEyes"));
	}

	[Fact]
	public void MakeOverPicksAndBinsEachLayer()
	{
		ToNext();
		// Choosing table item 3 and then item 0 leaves the lipstick panel showing and the lenses
		// panel hidden.
		Run("SpaScenePanel.NextButtonClicked", "MakeOverScript.OnClickTableItem 3", "MakeOverScript.OnClickTableItem 0");
		Assert.True(Active("LipSticks"));
		Assert.False(Active("Lenses"));
		// Clicking the same lipstick twice still leaves texture "3" applied, with the lipstick
		// grid at x -600.
		Run("MakeOverScript.LipStickItemClicked LipStickGrid/3", "MakeOverScript.LipStickItemClicked LipStickGrid/3");
		Assert.Equal(-600, Find("LipStickGrid").transform.localPosition.x);
		Assert.Equal("3", Get<UITexture>("Lipstick").mainTexture.name);
		Run("MakeOverScript.EyeShadesItemClicked EyeShadeGrid/4", "MakeOverScript.BlushOnItemClicked BlushOnGrid/5", "MakeOverScript.LensesItemClicked LensGrid/6");
		// Each pick stores its name in GameManager. The eye shade also retextures ClosedEyes and
		// the lens retextures LensRight.
		Assert.Equal(new[] { "3", "4", "5", "6" }, new[] { GameManager.Instance.lipstickName, GameManager.Instance.EyeShadeName, GameManager.Instance.blushOnName, GameManager.Instance.lensesName });
		Assert.Equal("4", Get<UITexture>("ClosedEyes").mainTexture.name);
		Assert.Equal("6", Get<UITexture>("LensRight").mainTexture.name);
		// Next stays hidden through the first four picks and appears only once a hair is picked.
		Assert.False(Active("MakeUp/Items/Next"));
		Run("MakeOverScript.hairsItemClicked HairGrid/8");
		Assert.Equal("8", GameManager.Instance.hairName);
		Assert.True(Active("MakeUp/Items/Next"));
		// Picking "bin" in every grid resets each layer: lipstick and eye shade textures become
		// null, ClosedEyes returns to blink2, the lens to Lens1, the hair to "2", and hairName
		// becomes null.
		foreach (string bin in new[] { "LipStickItemClicked LipStickGrid", "EyeShadesItemClicked EyeShadeGrid", "BlushOnItemClicked BlushOnGrid", "LensesItemClicked LensGrid", "hairsItemClicked HairGrid" })
			Run("MakeOverScript." + bin + "/bin");
		Assert.Null(Get<UITexture>("Lipstick").mainTexture);
		Assert.Null(Get<UITexture>("EyeShade").mainTexture);
		Assert.Equal("blink2", Get<UITexture>("ClosedEyes").mainTexture.name);
		Assert.Equal("Lens1", Get<UITexture>("LensLeft").mainTexture.name);
		Assert.Equal("2", Get<UITexture>("Girl/Hair").mainTexture.name);
		Assert.Null(GameManager.Instance.hairName);
		// Next swaps the item panel for the final screen. The final screen's home button removes
		// the spa panel and brings back the main menu.
		Run("MakeOverScript.NextButtonClick");
		Assert.False(Active("MakeUp/Items"));
		Assert.True(Active("MakeUp/Final"));
		Run("FinalScreenPanel.HomeButtonPressed");
		Assert.False(Live<SpaScenePanel>());
		Assert.True(Live<MainMenuPanel>());
	}

	[Fact]
	public void LockedMakeUpItemOpensUnlockUntilUnlocked()
	{
		ToNext();
		// Storing "True" under "3_Lenses" shows a lock on lens 3 only. Picking that lens opens
		// WatchVideoPopUp with lens 3 as the unlock item and leaves LensLeft unchanged.
		PlayerPrefs.SetString("3_Lenses", "True");
		Run("SpaScenePanel.NextButtonClicked", "wait 0.1");
		Assert.True(Find("LensGrid/3/Lock").activeSelf);
		Assert.False(Find("LensGrid/2/Lock").activeSelf);
		Run("MakeOverScript.OnClickTableItem 3", "MakeOverScript.LensesItemClicked LensGrid/3");
		Assert.True(Active("WatchVideoPopUp"));
		Assert.Equal("Lense", InAppPurchases.Instance.itemToUnlockText);
		Assert.Equal("3", InAppPurchases.Instance.itemToUnlockTexture.name);
		Assert.Equal("Lens1", Get<UITexture>("LensLeft").mainTexture.name);
		// After the popup is closed, clearing isLocked on the unlock item and calling
		// UpdateUIChanges removes the lock icon.
		Run("GameNavigationController.PopMenu");
		InAppPurchases.Instance.itemToUnlock.isLocked = false;
		Run("MakeOverScript.UpdateUIChanges");
		Assert.False(Find("LensGrid/3/Lock").activeSelf);
	}
}
