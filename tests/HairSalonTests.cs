/*
 * Plays the hair salon through the live scene with SceneTest's scripted steps and checks which
 * objects are active, alphas, progress and positions. The helpers chain ToWashing, Lice, Shampoo,
 * Shower, Towel, Conditioner, ToNext and ToMakeOver, and must run in that order: each stage's item
 * is shown only once the one before has finished, as LotionThenDropKillTheLice checks for all but
 * the first. Each test climbs the chain only as far as the stage it examines.
 */
using UnityEngine;
using Xunit;

public class HairSalonTests : SceneTest
{
	/// <summary>
	/// Goes from the main menu through game selection into the salon with character "2" by default;
	/// the dryer test picks "3" for its hair textures.
	/// </summary>
	void ToWashing(string character = "2")
	{
		ToMainMenu();
		Run("MainMenuPanel.OnClickPlay", "wait 1.5", "GameSelectionPanel.HairSalon", "wait 1.5", "FashionDollSelectionScreenPanel.OnCharacterSelection " + character, "wait 2");
	}

	void Lice()
	{
		// The 3.2 holds here and below cover a stage: the tests show 0.32 of progress after one
		// second on the target, and at that rate a full 1 takes about 3.1.
		Run("press Lotion", "drag Lotion onto LiceTarget", "release Lotion", "wait 2", "press LiceDrop", "drag LiceDrop onto LiceTarget", "wait 3.2", "release LiceDrop", "wait 2");
	}

	void Shampoo()
	{
		Run("press Shampu", "drag Shampu onto Suds", "release Shampu", "wait 2.5", "press Sponge", "drag Sponge onto Suds", "wait 3.2", "release Sponge");
	}

	void Shower()
	{
		Run("press Shower", "drag Shower onto Suds", "wait 5.3", "release Shower");
	}

	void Towel()
	{
		Run("press Towel", "drag Towel onto WaterDrops", "wait 3.2", "release Towel");
	}

	void Conditioner()
	{
		Run("press Conditioner", "drag Conditioner onto ConditionerTarget", "release Conditioner", "wait 2",
			"press ConditionerDrop", "drag ConditionerDrop onto ConditionerTarget", "wait 3.2", "release ConditionerDrop", "wait 1");
	}

	void ToNext()
	{
		ToWashing();
		Lice();
		Shampoo();
		Shower();
		Towel();
		Conditioner();
		// The dryer has to finish before the Next button used by ToMakeOver is shown.
		Run("press Dryer", "drag Dryer onto DryerTarget", "wait 3.2", "release Dryer");
	}

	void ToMakeOver()
	{
		ToNext();
		Run("WashingScenePanel.NextButtonClicked", "wait 0.1");
	}

	[Fact]
	public void LotionThenDropKillTheLice()
	{
		ToWashing();
		foreach (string item in new[] { "LiceDrop", "Shampu", "Sponge", "Shower", "Towel", "Conditioner", "Dryer", "Washing/Next" })
			Assert.False(Active(item));
		// Dragging onto the target alone hides the hint and takes the lotion out of play (collider
		// and drag off) while it tilts.
		Run("press Lotion", "drag Lotion onto LiceTarget");
		Assert.False(Active("Lotion/Hint"));
		Assert.False(Get<BoxCollider>("Lotion").enabled);
		Assert.False(Get<UIDragObject>("Lotion").enabled);
		Assert.True(Get<TweenRotation>("Lotion").enabled);
		// The two waits put the drop's appearance between 0.9 and 1.0 after release.
		Run("release Lotion", "wait 0.9");
		Assert.False(Active("LiceDrop"));
		Run("wait 0.1");
		Assert.True(Active("LiceDrop"));
		Run("wait 1", "press LiceDrop", "drag LiceDrop onto LiceTarget", "wait 1", "release LiceDrop", "wait 1");
		// Target alpha and bar value rise together: 0.32 after one second of contact.
		Assert.Equal(0.32f, Get<UITexture>("LiceTarget").alpha, 3);
		Assert.Equal(0.32f, Get<UIProgressBar>("Washing/Bar").value, 3);
		// A second press with no new drag still counts: 1 + 2.2 = 3.2 in all, and the target
		// starts to fade.
		Run("press LiceDrop", "wait 2.2");
		Assert.True(Get<TweenAlpha>("LiceTarget").enabled);
		// Lice fall in turn: Louse1 has not yet dropped here, Louse3 has two seconds on.
		Assert.False(Get<Rigidbody>("Louse1").useGravity);
		Run("wait 2");
		Assert.True(Get<Rigidbody>("Louse3").useGravity);
		Assert.Equal(1, Get<ParticleEmitter>("LiceParticles").bursts);
		Assert.True(Active("Washing/Lips"));
		Assert.True(Active("Shampu"));
		// On finishing, the bar and drop go, the shampoo comes in and the lips show for less than
		// two seconds.
		Assert.False(Active("Washing/Bar"));
		Assert.False(Active("LiceDrop"));
		Run("wait 2");
		Assert.False(Active("Washing/Lips"));
	}

	[Fact]
	public void ShampooPoursThenSpongeLathers()
	{
		ToWashing();
		Lice();
		Run("press Shampu", "drag Shampu onto Suds", "release Shampu");
		// Releasing the bottle starts the pour at once.
		Assert.True(Get<ParticleEmitter>("ShampuPour").emit);
		Run("wait 2.4");
		Assert.False(Active("Sponge"));
		Run("wait 0.1");
		Assert.True(Active("Sponge"));
		Assert.False(Active("Shampu"));
		Assert.False(Get<ParticleEmitter>("ShampuPour").emit);
		Run("press Sponge", "drag Sponge onto Suds", "wait 1");
		Assert.True(Get<ParticleEmitter>("Bubbles").emit);
		// Suds gain what dirt and flyaway hairs lose: 0.32 against 1 - 0.32 = 0.68.
		Assert.Equal(0.32f, Get<UITexture>("Suds").alpha, 3);
		Assert.Equal(0.68f, Get<UITexture>("Dirt").alpha, 3);
		Assert.Equal(0.68f, Get<UITexture>("FlyawayHairs").alpha, 3);
		Run("wait 2.2");
		Assert.False(Active("Sponge"));
		Assert.True(Active("Shower"));
		// The item list has slid to show the shower.
		Assert.Equal(-800, Find("ItemsList").transform.localPosition.x);
	}

	[Fact]
	public void ShowerTurnsToCentreAndRinses()
	{
		ToWashing();
		Lice();
		Shampoo();
		// After a drag of 50 to the right, scale.x and spray velocity x have opposite signs;
		// moving 100 back to the left flips both.
		Run("press Shower", "drag Shower onto Suds", "drag Shower 50 0", "wait 1");
		Assert.Equal(1, Find("Shower").transform.localScale.x);
		Assert.Equal(-0.5f, Get<ParticleEmitter>("Shower/Spray").worldVelocity.x);
		Run("drag Shower -100 0", "wait 0.1");
		Assert.Equal(-1, Find("Shower").transform.localScale.x);
		Assert.Equal(0.5f, Get<ParticleEmitter>("Shower/Spray").worldVelocity.x);
		float suds = Get<UITexture>("Suds").alpha;
		// The rinse trades suds for drops: their alphas add up to 1.005.
		Assert.Equal(1.005f - suds, Get<UITexture>("WaterDrops").alpha, 3);
		Run("wait 4.3");
		Assert.False(Active("Shower"));
		Assert.True(Active("Towel"));
		// Below zero because widget alpha is not clamped.
		Assert.True(Get<UITexture>("Suds").alpha < 0);
	}

	[Fact]
	public void TowelDriesTheDrops()
	{
		ToWashing();
		Lice();
		Shampoo();
		Shower();
		// Still in play at 3 seconds, done by 3.2.
		Run("press Towel", "drag Towel onto WaterDrops", "wait 3");
		Assert.True(Active("Towel"));
		Run("wait 0.2");
		Assert.True(Get<UITexture>("WaterDrops").alpha < 0.009f);
		Assert.False(Active("Towel"));
		Assert.True(Active("Conditioner"));
		// 200 further than after the sponge, now showing the conditioner.
		Assert.Equal(-1000, Find("ItemsList").transform.localPosition.x);
	}

	[Fact]
	public void ConditionerPoursAndFills()
	{
		ToWashing();
		Lice();
		Shampoo();
		Shower();
		Towel();
		Run("press Conditioner", "drag Conditioner onto ConditionerTarget", "release Conditioner", "wait 1");
		Assert.True(Active("ConditionerDrop"));
		Run("wait 1");
		Assert.False(Active("Conditioner"));
		Run("press ConditionerDrop", "drag ConditionerDrop onto ConditionerTarget", "wait 3.2");
		Assert.True(Get<TweenAlpha>("ConditionerTarget").enabled);
		// Holding the drop on the target for 3.2 empties its texture and starts the fade.
		Assert.Null(Get<UITexture>("ConditionerDrop").mainTexture);
		Assert.False(Active("Dryer"));
		Run("wait 1");
		// The dryer appears only within the second after that.
		Assert.True(Active("Dryer"));
		Assert.False(Active("ConditionerDrop"));
		Assert.True(Get<UITexture>("ConditionerTarget").alpha < 0.01f);
	}

	[Fact]
	public void DryerBlowsTheSideItIsOn()
	{
		ToWashing("3");
		Lice();
		Shampoo();
		Shower();
		Towel();
		Conditioner();
		// Character "3" loads the left and right hair pieces checked here by their texture names.
		Assert.Equal("Back-hair-left", Get<UITexture>("BackHairLeft").mainTexture.name);
		Assert.Equal("Front-hair-right", Get<UITexture>("FrontHairRight").mainTexture.name);
		Run("press Dryer", "drag Dryer onto DryerTarget", "wait 0.5");
		// Which hair pieces show and whether the dryer is flipped follow the side it is held on;
		// the drag of 60 to the right swaps both.
		Assert.True(Active("BackHairRight") && Active("FrontHairRight"));
		Assert.False(Active("BackHairLeft") || Active("FrontHairLeft"));
		Assert.Equal(UITexture.Flip.Horizontally, Get<UITexture>("Dryer").flip);
		Run("drag Dryer 60 0", "wait 0.1");
		Assert.True(Active("BackHairLeft") && Active("FrontHairLeft"));
		Assert.False(Active("BackHairRight"));
		Assert.Equal(UITexture.Flip.Nothing, Get<UITexture>("Dryer").flip);
		Run("release Dryer");
		// Releasing hides the blown pieces and brings back the default hair.
		Assert.False(Active("BackHairLeft") || Active("FrontHairLeft"));
		Assert.True(Active("DefaultHair"));
		// A second press with no drag resumes the drying until it finishes and Next shows.
		Run("press Dryer", "wait 2.6");
		Assert.False(Active("Dryer"));
		Assert.True(Active("Washing/Next"));
	}

	[Fact]
	public void MakeOverStylesHairAddOnAndGlasses()
	{
		ToMakeOver();
		Assert.False(Active("Washing"));
		Assert.True(Active("Dress3"));
		Assert.False(Active("Dress1"));
		Assert.Equal("Hair-front", Get<UITexture>("DefaultFrontHair").mainTexture.name);
		// OnClickTableItem 1 opens the add-on list, whose slide rests at y 0 after half a second.
		Run("MakeOverPanel.OnClickTableItem 1", "wait 0.5");
		Assert.Equal(0, Find("AddOnList/Slide").transform.localPosition.y);
		Run("MakeOverPanel.OnClickTableItem 0");
		Assert.False(Active("AddOnList"));
		Assert.True(Active("HairList"));
		Run("MakeOverPanel.OnClickTableItem 1");
		// Reopening without a wait catches the slide below -250, so each opening starts it from
		// below.
		Assert.True(Find("AddOnList/Slide").transform.localPosition.y < -250);
		Assert.False(Active("HairList"));
		// Items are picked by object path; hair 7 sets front "7" and back "77", while hair 20
		// leaves the back empty.
		Run("MakeOverPanel.HairItemClicked HairList/Slide/7");
		Assert.Equal("7", Get<UITexture>("HairFront").mainTexture.name);
		Assert.Equal("77", Get<UITexture>("HairBack").mainTexture.name);
		Assert.False(Active("DefaultFrontHair"));
		Run("MakeOverPanel.HairItemClicked HairList/Slide/20");
		Assert.Null(Get<UITexture>("HairBack").mainTexture);
		// The Bin entries clear hair and add-on, and the default front hair comes back.
		Run("MakeOverPanel.AddOnItemClicked AddOn3", "MakeOverPanel.HairItemClicked HairList/Slide/Bin", "MakeOverPanel.AddOnItemClicked AddOnList/Slide/Bin");
		Assert.Null(Get<UITexture>("AddOn").mainTexture);
		Assert.True(Active("DefaultFrontHair"));
		// Next appears only once glasses are chosen.
		Assert.False(Active("Items/Next"));
		Run("MakeOverPanel.GlassesItemClicked Glasses9");
		Assert.Equal("Glasses9", Get<UITexture>("Girl/Glasses").mainTexture.name);
		Assert.True(Active("Items/Next"));
		Run("MakeOverPanel.GlassesItemClicked GlassesList/Slide/Bin");
		Assert.Null(Get<UITexture>("Girl/Glasses").mainTexture);
		Run("MakeOverPanel.GlassesItemClicked Glasses9", "MakeOverPanel.HairItemClicked HairList/Slide/5", "MakeOverPanel.AddOnItemClicked AddOn4", "MakeOverPanel.NextButtonClicked", "wait 0.5");
		// Next stores the choices on GameManager.Instance and moves the girl to x -300 for the
		// final screen.
		Assert.Equal(new[] { "5", "AddOn4", "Glasses9" }, new[] { GameManager.Instance.hairName, GameManager.Instance.addOnName, GameManager.Instance.glassesName });
		Assert.Equal(-300, Find("Girl").transform.localPosition.x);
		Assert.False(Active("Items"));
		Assert.True(Active("MakeOver/Final"));
	}

	[Fact]
	public void LockedStyleOpensUnlockUntilUnlocked()
	{
		ToNext();
		// Saved as "True" under a key built like "7_Hair7", AddOn2 opens locked while AddOn1 does
		// not.
		PlayerPrefs.SetString("AddOn2_AddOn2", "True");
		Run("WashingScenePanel.NextButtonClicked", "wait 0.1");
		Assert.True(Find("AddOn2/Lock").activeSelf);
		Assert.False(Find("AddOn1/Lock").activeSelf);
		// Clicking a locked add-on opens the video pop-up with its category and texture, and puts
		// nothing on the girl.
		Run("MakeOverPanel.OnClickTableItem 1", "MakeOverPanel.AddOnItemClicked AddOn2");
		Assert.True(Active("WatchVideoPopUp"));
		Assert.Equal("Hair Accessories", InAppPurchases.Instance.itemToUnlockText);
		Assert.Equal("AddOn2", InAppPurchases.Instance.itemToUnlockTexture.name);
		Assert.Null(Get<UITexture>("Girl/AddOn").mainTexture);
		Run("GameNavigationController.PopMenu");
		// Unlocking the item object itself, then UpdateUIChanges, is what takes the lock icon
		// down.
		InAppPurchases.Instance.itemToUnlock.isLocked = false;
		Run("MakeOverPanel.UpdateUIChanges");
		Assert.False(Find("AddOn2/Lock").activeSelf);
	}

	[Fact]
	public void FinalScreenSharesRatesAndStartsOver()
	{
		ToMakeOver();
		Run("MakeOverPanel.HairItemClicked HairList/Slide/1", "MakeOverPanel.AddOnItemClicked AddOn1", "MakeOverPanel.GlassesItemClicked Glasses1", "MakeOverPanel.NextButtonClicked");
		// Kept so Assert.Same can show that rating and "not now" return to this same panel.
		WashingScenePanel salon = Live<WashingScenePanel>();
		Run("FinalScreenPanel.SharebuttonPressed");
		Assert.Contains("Share: ", output.ToString());
		// While sharing, the logos replace the Home and Share buttons; the buttons are back by
		// 0.7.
		Assert.False(Active("Final/Home"));
		Assert.True(Active("CompanyLogo") && Active("GameLogo"));
		Run("wait 0.7");
		Assert.True(Active("Final/Home") && Active("Final/Share"));
		Assert.False(Active("CompanyLogo") || Active("GameLogo"));

		Run("FinalScreenPanel.RateButtonPressed");
		Assert.True(Live<RateScript>());
		Run("RateScript.btnNotNow");
		Assert.Same(salon, Live<WashingScenePanel>());

		Run("FinalScreenPanel.MoreGamesButtonPressed");
		Assert.Equal("buttonClickSound", Effects.sounding[0].name);

		Run("FinalScreenPanel.NextcharacterClicked");
		// Next character destroys the salon panel and turns the HairSalon button's collider back
		// on, so the salon can be entered again.
		Assert.False(Live<WashingScenePanel>());
		Assert.True(Get<BoxCollider>("HairSalon").enabled);
		Run("GameSelectionPanel.HairSalon", "wait 1.5");
		Assert.True(Live<FashionDollSelectionScreenPanel>());
	}
}
