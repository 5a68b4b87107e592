/*
 * Build wires the whole scene in one pass. It resets the shared prefabs container and panels list,
 * then creates the manager, sound and particle roots switched off. Menus, WashingScene and
 * SpaScene then add one panel per state through Panel, and Build hands the collected list to the
 * navigation controller before switching the roots on. Panel depends on those two static fields,
 * so it and the scene methods that call it work only inside Build, after the fields are set. The
 * small helpers below create named child objects at local positions and give them colliders,
 * textures, tweens and press forwarding.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using State = GameNavigationController.GameState;

/// <summary>
/// Builds what the game's Unity scene holds: the managers, the particle emitters, and the navigation controller with
/// one panel prefab a state. Prefabs wait, switched off, under the returned object.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Parent of every panel prefab. It is kept inactive, so each panel under it stays inactive in
	/// the hierarchy even though its own active flag is on.
	/// </summary>
	static GameObject prefabs;
	/// <summary>
	/// Panels in creation order, copied into navigation.panelPrefabs.
	/// GameNavigationController.GetPrefab returns the first panel whose state matches, so each
	/// state is registered only once here.
	/// </summary>
	static List<BasePanel> panels;

	public static GameObject Build()
	{
		// Both statics are replaced on every call, so a second Build starts a fresh container and
		// list instead of appending to the last one.
		prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);
		panels = new List<BasePanel>();

		// Created inactive so that no Awake or OnEnable runs before its fields are filled; all
		// roots are switched on together at the end of Build.
		GameObject manager = Go("GameManager", null, active: false, tag: "GameManager");
		GameManager gameManager = manager.AddComponent<GameManager>();
		gameManager._adsManager = Go("Ads", manager);
		gameManager._adsManager.AddComponent<AdvertisementManager>().enabled = false;
		gameManager._analytics = Go("Analytics", manager);
		// Added disabled, so GoogleAnalytics.Send finds this tracker but drops each hit until
		// something enables the component.
		gameManager._analytics.AddComponent<GoogleAnalytics>().enabled = false;
		gameManager._analytics.AddComponent<GoogleAnalyticsV4>().enabled = false;

		GameObject sound = Go("SoundManager", null, active: false);
		sound.AddComponent<AudioSource>();
		SoundManager soundManager = sound.AddComponent<SoundManager>();
		soundManager.inGameLoopAudioSource = Go("Effects", sound).AddComponent<AudioSource>();
		soundManager.isMultipleSounds = true;
		// Type.GetFields() returns public fields only. Each public AudioClip field gets its own
		// clip named after the field, so no clip field is left null and a played clip can be told
		// apart by its name.
		foreach (var field in typeof(SoundManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			field.SetValue(soundManager, new AudioClip { name = field.Name });

		// Each Emit component calls GetComponent<ParticleEmitter>() on its own object, so the
		// emitter and the Emit script must share one GameObject.
		GameObject shine = Go("ShineParticles", null, active: false);
		shine.AddComponent<ParticleEmitter>();
		shine.AddComponent<EmitShineParticles>();
		GameObject character = Go("CharacterParticles", null, active: false);
		character.AddComponent<ParticleEmitter>();
		character.AddComponent<EmitcharacterParticle>();
		GameObject lice = Go("LiceParticles", null, active: false);
		lice.AddComponent<ParticleEmitter>();
		lice.AddComponent<EmitLiceKillingParticle>();

		GameObject root = Go("UI Root", null, active: false);
		GameNavigationController navigation = root.AddComponent<GameNavigationController>();
		// These must run after the panels list is reset and before the next line copies it. A
		// panel added after ToArray would never reach panelPrefabs.
		Menus();
		WashingScene();
		SpaScene();
		navigation.panelPrefabs = panels.ToArray();

		// The prefab container is not in this list and stays off. Once root is active,
		// GameNavigationController.Start pushes GDPRConsentPopup, and by then panelPrefabs is
		// already set.
		foreach (GameObject g in new[] { manager, sound, shine, character, lice, root })
			g.SetActive(true);
		return prefabs;
	}

	static void Menus()
	{
		// Registered as a popup. This is also the first state the navigation controller pushes on
		// Start.
		GDPRConsent consent = Panel<GDPRConsent>(State.GDPRConsentPopup, true);
		consent.panelContainer = Go("Dialog", consent.gameObject);
		// The dialog starts at zero scale, and its scale-up tween is added disabled, so the dialog
		// stays invisible until game code plays the tween.
		consent.panelContainer.transform.localScale = new Vector3(0, 0, 0);
		Tween<TweenScale>(consent.panelContainer).from = new Vector3(0, 0, 0);
		GameObject agree = Go("Agree", consent.panelContainer);
		// play: true means this tween runs as soon as the object is shown, scaling the Agree
		// button toward 1.1.
		Tween<TweenScale>(agree, play: true).to = new Vector3(1.1f, 1.1f, 1);
		consent.tick = Go("Tick", agree, active: false);

		GDPRConsentWithdrawal withdrawal = Panel<GDPRConsentWithdrawal>(State.GDPRConsentWithdrawal, true);
		withdrawal.tick = Go("Tick", withdrawal.gameObject, active: false);

		MainMenuPanel menu = Panel<MainMenuPanel>(State.MainMenu);
		menu.musicOn = Go("MusicOn", menu.gameObject);
		menu.musicOff = Go("MusicOff", menu.gameObject);

		Panel<PrivacyPolicyPanel>(State.PrivacyPolicy, true);
		// Store and WatchVideoPopUp get a plain BasePanel, which carries only their state and
		// popup flag and no behaviour of its own.
		Panel<BasePanel>(State.Store);
		Panel<BasePanel>(State.WatchVideoPopUp, true);

		DailyBonusPopup bonus = Panel<DailyBonusPopup>(State.DailyBonusPopup, true);
		// Enumerable.Range(1, 9) yields 1 through 9, giving nine hidden ticks named Tick1 to Tick9
		// at indexes 0 to 8.
		bonus.ticks = Enumerable.Range(1, 9).Select(i => Go("Tick" + i, bonus.gameObject, active: false)).ToArray();

		RateScript rate = Panel<RateScript>(State.RateusPopup, true);
		rate.emptyStar = new Texture { name = "EmptyStar" };
		rate.fullStar = new Texture { name = "FullStar" };
		rate.starsRoot = Go("Stars", rate.gameObject);
		// The five stars are named "1" to "5", and each starts on the shared EmptyStar texture.
		for (int i = 1; i <= 5; i++)
			Tex(i.ToString(), rate.starsRoot).mainTexture = rate.emptyStar;

		GameSelectionPanel selection = Panel<GameSelectionPanel>(State.GameSelection);
		// Array order sets the indexes: 0 is HairSalon and 1 is MakeupSalon. Each gets a 300 by
		// 300 collider.
		selection.selectionButtons = new[] { "HairSalon", "MakeupSalon" }.Select(n => Box(Go(n, selection.gameObject), 300).gameObject).ToArray();

		FashionDollSelectionScreenPanel hairCharacters = Panel<FashionDollSelectionScreenPanel>(State.SelectionScene);
		GameObject grid = Go("Characters", hairCharacters.gameObject);
		hairCharacters.charactersGrid = grid.transform;
		Tween<TweenPosition>(grid).to = new Vector3(-300, -489, 0);
		grid.AddComponent<UIGrid>();
		// MyScrollViewReal.OnDrag checks enabled, so drags on the grid move nothing until game
		// code switches it on.
		grid.AddComponent<MyScrollViewReal>().enabled = false;
		grid.AddComponent<UICenterOnChild>().enabled = false;
		// Cells "0" to "2" sit in the scrolling grid, while "3" is parented to the panel itself
		// and so stays outside the grid. That gives four characters in total, and index 3 is
		// hidden on the next line.
		hairCharacters.characters = Cells(grid, "0", "1", "2").Concat(Cells(hairCharacters.gameObject, "3")).ToArray();
		hairCharacters.characters[3].SetActive(false);
		// Both fields hold the same array instance, so a change made through one is seen through
		// the other.
		hairCharacters.selectionButtons = hairCharacters.characters;
		hairCharacters.mauliTexture = new Texture { name = "Mauli" };
		hairCharacters.lockedCharacter = new Texture { name = "LockedCharacter", width = 300, height = 400 };

		SelectionScreenPanel makeUpCharacters = Panel<SelectionScreenPanel>(State.SelectionScene2);
		makeUpCharacters.selectionGrid = Go("Characters", makeUpCharacters.gameObject);
		makeUpCharacters.selectionGrid.AddComponent<UICenterOnChild>().enabled = false;
		makeUpCharacters.characterObjects = Cells(makeUpCharacters.selectionGrid, "0", "1", "2");
		makeUpCharacters.selectionButtons = makeUpCharacters.characterObjects;
		// The same Texture object, 300 by 400, is shared by both selection panels.
		makeUpCharacters.lockedCharacter = hairCharacters.lockedCharacter;

		CongratulationPopUp wheel = Panel<CongratulationPopUp>(State.CongratulationPopUp, true);
		TweenPosition slide = Tween<TweenPosition>(wheel.gameObject, play: true);
		slide.from = new Vector3(0, -800, 0);
		// The wheel turns to 720 degrees on z, two full turns, over 3 seconds as soon as it is
		// shown. When it finishes, it calls the popup's ShowLabelTag by name.
		wheel.circle = Tween<TweenRotation>(Go("Wheel", wheel.gameObject), 3, true);
		wheel.circle.to = new Vector3(0, 0, 720);
		wheel.circle.onFinished.Add(new EventDelegate(wheel, "ShowLabelTag"));
		wheel.label = Go("Label", wheel.gameObject, active: false).AddComponent<UILabel>();
		wheel.label.text = "You won";
		wheel.itemTag = Go("Prize", wheel.gameObject, active: false).AddComponent<UILabel>();
		// numberOfItems matches the nine names on the next line.
		wheel.numberOfItems = 9;
		wheel.itemNames = new[] { "Hair 19", "Hair 20", "Hair 21", "Add-on 13", "Add-on 14", "Add-on 15", "Glasses 13", "Glasses 14", "Glasses 15" };

		CongratzPopup unlocked = Panel<CongratzPopup>(State.CongratzPopup, true);
		unlocked.gameObject.AddComponent<UIWidget>();
		Tween<TweenAlpha>(unlocked.gameObject);
		unlocked.imageHolder = Tex("Picture", unlocked.gameObject);
		unlocked.imageName = Go("Name", unlocked.gameObject).AddComponent<UILabel>();
	}

	static void WashingScene()
	{
		WashingScenePanel panel = Panel<WashingScenePanel>(State.WashingScene);
		// All washing tools live under this object. WashingScenePanel.NextButtonClicked hides it
		// and shows the make-over in its place.
		GameObject washing = panel.washingObject = Go("Washing", panel.gameObject);
		// One hidden progress bar is handed to every washing tool that takes one.
		UIProgressBar bar = Go("Bar", washing, active: false).AddComponent<UIProgressBar>();
		GameObject lips = Go("Lips", washing, active: false);
		GameObject list = Go("ItemsList", washing, -600, 0);
		// NextPage subtracts pageWidth from x. For example, the list at -600 moves to -800 after
		// one page.
		list.AddComponent<MyScrollView1>().pageWidth = 200;

		// The fifth argument is alpha, so the tagged targets (LiceTarget, Suds, WaterDrops,
		// ConditionerTarget and DryerTarget) start fully transparent. Dirt and FlyawayHairs start
		// at the default alpha of 1.
		UITexture liceTarget = Tex("LiceTarget", washing, 0, 100, 0, tag: "AntiLice");
		Box(liceTarget.gameObject, 200);
		Tween<TweenAlpha>(liceTarget.gameObject);
		UITexture suds = Tex("Suds", washing, 0, 100, 0, tag: "Suds");
		Box(suds.gameObject, 300);
		GameObject dirt = Tex("Dirt", washing, 0, 100).gameObject;
		UITexture flyawayHairs = Tex("FlyawayHairs", washing, 0, 100);
		UITexture waterDrops = Tex("WaterDrops", washing, 0, 100, 0, tag: "WaterDrops");
		Box(waterDrops.gameObject, 300);
		UITexture conditionerTarget = Tex("ConditionerTarget", washing, 0, 100, 0, tag: "DummyConditioner");
		Box(conditionerTarget.gameObject, 200);
		Tween<TweenAlpha>(conditionerTarget.gameObject);
		UITexture dryerTarget = Tex("DryerTarget", washing, 0, 100, 0, tag: "DummyDryer");
		Box(dryerTarget.gameObject, 300);
		GameObject lice = Go("Lice", washing, 0, 100);
		// The x position is 40 * i - 80, which places lice 1 to 3 at -40, 0 and 40 relative to the
		// Lice object at (0, 100).
		GameObject[] lices = Enumerable.Range(1, 3).Select(i => Go("Louse" + i, lice, 40 * i - 80)).ToArray();
		foreach (GameObject louse in lices)
			louse.AddComponent<Rigidbody>();

		// Lotion is the only washing tool created active; every other Tool call here uses the
		// default of inactive.
		ApplyLicesLotion lotion = Tool<ApplyLicesLotion>("Lotion", washing, true);
		Tween<TweenRotation>(lotion.gameObject).to = new Vector3(0, 0, 40);
		lotion.guesture = Hint(lotion.gameObject);
		ApplyAntiLiceDrop liceDrop = Tool<ApplyAntiLiceDrop>("LiceDrop", washing);
		lotion.AntiLiceDrop = liceDrop.gameObject;
		// Drop switches the drop off and gives it disabled fall and grow tweens, so the lotion
		// must activate it and play them.
		Drop(liceDrop.gameObject);
		liceDrop.lices = lices;
		liceDrop.lips = lips;
		liceDrop.guesture = Hint(liceDrop.gameObject);
		liceDrop.progressBar = bar;

		ApplyShampu shampu = Tool<ApplyShampu>("Shampu", washing);
		Tween<TweenRotation>(shampu.gameObject).to = new Vector3(0, 0, 40);
		shampu.LotionParticles = Go("ShampuPour", washing).AddComponent<ParticleEmitter>();
		shampu.guesture = Hint(shampu.gameObject);
		ApplyShampuSpongue sponge = Tool<ApplyShampuSpongue>("Sponge", washing);
		shampu.shampuSpongue = sponge.gameObject;
		sponge.dirt = dirt;
		sponge.flyawayHairs = flyawayHairs;
		sponge.myscrollview = list;
		sponge.lips = lips;
		sponge.bubbleParticles = Go("Bubbles", washing).AddComponent<ParticleEmitter>();
		sponge.guesture = Hint(sponge.gameObject);
		sponge.progressBar = bar;

		// Forwarded returns the script on the tip. The drag, the press trigger and the Spray and
		// Hint children belong to the holder, which is reached through transform.parent.
		ApplyShower1 shower = Forwarded<ApplyShower1>("Shower", washing, "Spressing", "SReleasing");
		shower.showerParticles = Go("Spray", shower.transform.parent.gameObject).AddComponent<ParticleEmitter>();
		shower.gesture = Hint(shower.transform.parent.gameObject);
		shower.progressBar = bar.gameObject;
		shower.waterDrops = waterDrops.gameObject;

		ApplyTowel towel = Tool<ApplyTowel>("Towel", washing);
		towel.myscrollview = list;
		towel.lips = lips;
		towel.guesture = Hint(towel.gameObject);
		towel.progressBar = bar;

		ApplyConditioner conditioner = Tool<ApplyConditioner>("Conditioner", washing);
		Tween<TweenRotation>(conditioner.gameObject).to = new Vector3(0, 0, 40);
		conditioner.guesture = Hint(conditioner.gameObject);
		ApplyConditionerDrop conditionerDrop = Tool<ApplyConditionerDrop>("ConditionerDrop", washing);
		conditioner.conditionerDrop = conditionerDrop.gameObject;
		Drop(conditionerDrop.gameObject);
		Tween<TweenRotation>(conditionerDrop.gameObject).to = new Vector3(0, 0, 360);
		conditionerDrop.lips = lips;
		conditionerDrop.guesture = Hint(conditionerDrop.gameObject);
		conditionerDrop.progressBar = bar;

		ApplyDryer dryer = Tool<ApplyDryer>("Dryer", washing);
		dryer.backHairsLeft = Tex("BackHairLeft", washing, 0, 100, active: false);
		dryer.frontHairsLeft = Tex("FrontHairLeft", washing, 0, 100, active: false);
		dryer.backHairsRight = Tex("BackHairRight", washing, 0, 100, active: false);
		dryer.frontHairsRight = Tex("FrontHairRight", washing, 0, 100, active: false);
		dryer.defualtHairs = Tex("DefaultHair", washing, 0, 100).gameObject;
		dryer.lips = lips;
		dryer.guesture = Hint(dryer.gameObject);
		dryer.progressBar = bar;

		GameObject next = Go("Next", washing, 500, -300, false);
		// EnablewashingItem matches these objects by name. The shower entry is therefore the
		// holder named "Shower", not its tip. Lotion, sponge and the two drops are not in the list
		// and cannot be switched on through it.
		panel.washingItems = new[] { shampu.gameObject, shower.transform.parent.gameObject, towel.gameObject, conditioner.gameObject, dryer.gameObject, next };

		// The make-over starts inactive under the same panel and is shown by NextButtonClicked.
		MakeOverPanel makeOver = Go("MakeOver", panel.gameObject, active: false).AddComponent<MakeOverPanel>();
		panel.makeoverObject = makeOver.gameObject;
		GameObject girl = makeOver.girlObject = Go("Girl", makeOver.gameObject);
		Tween<TweenPosition>(girl).to = new Vector3(-300, 0, 0);
		makeOver.defaultBackHairs = Tex("DefaultBackHair", girl);
		makeOver.MakeOverhairback = Tex("HairBack", girl);
		makeOver.dress1 = Go("Dress1", girl, active: false);
		makeOver.dress2 = Go("Dress2", girl, active: false);
		makeOver.dress3 = Go("Dress3", girl, active: false);
		makeOver.dress4 = Go("Dress4", girl, active: false);
		makeOver.defaultfrontHairs = Tex("DefaultFrontHair", girl);
		makeOver.MakeOverhairFront = Tex("HairFront", girl, active: false);
		makeOver.addOn = Tex("AddOn", girl);
		makeOver.glasses = Tex("Glasses", girl);
		makeOver.eyeLid = Go("EyeLid", girl, active: false);
		makeOver.lips = Go("Lips", girl, active: false);
		GameObject items = makeOver.makeoverObject = Go("Items", makeOver.gameObject);
		makeOver.subscrollViewbg = Go("ListBackground", items, active: false);
		// Index 0 is the hair list, 1 is add-ons and 2 is glasses. Each gets a Slide child that
		// tweens up from y -300 and holds a Bin child.
		GameObject[] lists = new[] { "HairList", "AddOnList", "GlassesList" }.Select(n => Go(n, items, active: false)).ToArray();
		makeOver.subScrollViews = lists;
		GameObject[] slides = lists.Select(l => Go("Slide", l)).ToArray();
		foreach (GameObject s in slides)
		{
			Tween<TweenPosition>(s).from = new Vector3(0, -300, 0);
			Go("Bin", s);
		}
		// With an empty prefix, the hair cells are named "1" to "21". The add-on cells become
		// AddOn1 to AddOn15. Each Bin was added before these cells and so precedes them among the
		// slide's children.
		makeOver.hairsInGrid = Cells(slides[0], Names("", 21));
		makeOver.addOnInGrid = Cells(slides[1], Names("AddOn", 15));
		makeOver.glassesInGrid = Cells(slides[2], Names("Glasses", 15));
		makeOver.nextButton = Go("Next", items, 500, -300, false);
		makeOver.finalScreenObject = Final(makeOver.gameObject);
	}

	static void SpaScene()
	{
		SpaScenePanel panel = Panel<SpaScenePanel>(State.SpaScene);
		GameObject spa = panel.spaObject = Go("Spa", panel.gameObject);
		// The bar itself is active, but it stays hidden until its BarHolder parent is switched on.
		GameObject bar = Go("Bar", Go("BarHolder", spa, active: false));
		bar.AddComponent<UIProgressBar>();

		UITexture dirt = Tex("Dirt", spa, 0, 100, tag: "Dirt");
		Box(dirt.gameObject, 300);
		// Unlike the washing scene's shower, this first spa shower is created active. It is not
		// listed in spaItems.
		ApplyShower shower = Forwarded<ApplyShower>("Shower", spa, "Spressing", "SReleasing", true);
		shower.showerParticles = Go("Spray", shower.transform.parent.gameObject).AddComponent<ParticleEmitter>();
		shower.gesture = Hint(shower.transform.parent.gameObject);
		shower.progressBar = bar;

		Box(Tex("DarkCircles", spa, 0, 150, tag: "DarkCircles").gameObject, 200);
		ApplyEyeRoller roller = Forwarded<ApplyEyeRoller>("EyeRoller", spa, "Parentpressing", "ParentReleasing");
		Tween<TweenRotation>(roller.transform.parent.gameObject).to = new Vector3(0, 0, 30);
		roller.gesture = Hint(roller.transform.parent.gameObject);
		roller.progressBar = bar;

		// size sets the tip collider to 20. The holder then gets its own 60 collider below.
		ApplyPLucker plucker = Forwarded<ApplyPLucker>("Plucker", spa, "OnParentPressed", "OnParentReleased", size: 20);
		GameObject pluckerHolder = plucker.transform.parent.gameObject;
		Tween<TweenRotation>(pluckerHolder).to = new Vector3(0, 0, 30);
		Box(pluckerHolder, 60);
		// At x = 100 * i - 300, hairs 1 to 5 sit at -200, -100, 0, 100 and 200 along y 250. Each
		// has its own tag, Hair1 to Hair5.
		GameObject[] hairs = Enumerable.Range(1, 5).Select(i => Box(Go("Hair" + i, spa, 100 * i - 300, 250, tag: "Hair" + i), 20).gameObject).ToArray();
		plucker.Hair1 = hairs[0];
		plucker.Hair2 = hairs[1];
		plucker.Hair3 = hairs[2];
		plucker.Hair4 = hairs[3];
		plucker.Hair5 = hairs[4];
		// Tray("Tray", spa, 400) starts at x 700 and slides to 400.
		plucker.tray = Tray("Tray", spa, 400);
		plucker.Gesture = Hint(plucker.transform.parent.gameObject);
		plucker.shadow = Go("PluckerShadow", spa, 300, -300);
		plucker.progressBar = bar;

		ApplyPimplePopper popper = Forwarded<ApplyPimplePopper>("PimplePopper", spa, "OnPress", "OnParentRelease", size: 20);
		Tween<TweenRotation>(popper.transform.parent.gameObject).to = new Vector3(0, 0, 30);
		for (int i = 1; i <= 5; i++)
			Box(Go("Pimple" + i, spa, 100 * i - 300, 0, tag: "Pimple"), 20);
		popper.pimplePoperGesture = Hint(popper.transform.parent.gameObject);
		popper.progressBar = bar;

		GameObject mask = Go("Mask", spa, 300, -300, false);
		// The mask cream carries its own drag and script directly, with no forwarding holder. Its
		// hint hangs on the Mask group instead.
		ApplyMaskDrop maskCream = Box(Go("MaskCream", mask), 60).gameObject.AddComponent<ApplyMaskDrop>();
		maskCream.gameObject.AddComponent<UIDragObject>();
		maskCream.gesture = Hint(mask);
		maskCream.progressBar = bar;
		// The FaceMask target starts at alpha 0.
		Box(Tex("FaceMask", spa, 0, 100, 0, tag: "Mask").gameObject, 300);

		ApplyShower2 shower1 = Forwarded<ApplyShower2>("Shower1", spa, "Spressing", "SReleasing");
		shower1.showerParticles = Go("Spray", shower1.transform.parent.gameObject).AddComponent<ParticleEmitter>();
		shower1.gesture = Hint(shower1.transform.parent.gameObject);
		shower1.progressBar = bar;

		ApplyTweezer tweezer = Forwarded<ApplyTweezer>("Tweezer", spa, "OnParentPressed", "OnParentReleased", true, 20, -300);
		Box(tweezer.transform.parent.gameObject, 60);
		tweezer.dummyFOrParent = Go("TweezerRest", spa, -300, -300);
		// At x = 50 * i - 100, the three brows sit at -50, 0 and 50 along y 200.
		GameObject[] brows = Enumerable.Range(1, 3).Select(i => Box(Go("UniBrow" + i, spa, 50 * i - 100, 200, tag: "UniBrow" + i), 20).gameObject).ToArray();
		tweezer.UniBrow1 = brows[0];
		tweezer.UniBrow2 = brows[1];
		tweezer.UniBrow3 = brows[2];
		tweezer.tray = Tray("TweezerTray", spa, -400);
		tweezer.normalLips = new Texture { name = "NormalLips" };
		tweezer.disgustLips = new Texture { name = "DisgustLips" };
		tweezer.lips = Tex("Lips", spa, 0, 0);
		// The lips start on the normal texture; disgustLips is kept so it can be swapped in.
		tweezer.lips.mainTexture = tweezer.normalLips;
		tweezer.Blink = new[] { Tex("LidLeft", spa), Tex("LidRight", spa) };
		tweezer.OpenLidTexture = new Texture { name = "OpenLid" };
		tweezer.leftEye = Go("LeftEye", spa);
		tweezer.eyeForTweezer = Go("SquintEye", spa, active: false);
		tweezer.progressBar = bar;
		tweezer.guestures = Hint(tweezer.transform.parent.gameObject);

		GameObject next = Go("Next", spa, 500, -300, false);
		// ShowItem matches these by name: EyeRoller, Plucker, PimplePopper, Mask, Shower1, the two
		// group objects and Next. Any name passed to EnableNextItem and its siblings has to equal
		// one of these.
		panel.spaItems = new[] { roller.transform.parent.gameObject, pluckerHolder, popper.transform.parent.gameObject, mask, shower1.transform.parent.gameObject,
			Go("PluckerAndPimplePopper", spa, active: false), Go("MaskAndShower1", spa, active: false), next };

		MakeOverScript makeUp = Go("MakeUp", panel.gameObject, active: false).AddComponent<MakeOverScript>();
		panel.makeoverObject = makeUp.gameObject;
		GameObject girl = Go("Girl", makeUp.gameObject);
		makeUp.Blink = Go("OpenEyes", girl);
		UITexture closedEyes = Tex("ClosedEyes", girl, active: false);
		makeUp.Blink1 = closedEyes.gameObject;
		UITexture lensLeft = Tex("LensLeft", makeUp.Blink);
		UITexture lensRight = Tex("LensRight", makeUp.Blink);
		// lensLeft and lensRight are the same UITexture objects that bodyItems holds. They sit at
		// indexes 2 and 5 here, and at 3 and 5 in bodyItems.
		makeUp.girlFeatures = new[] { Tex("Body", girl), Tex("Eyes", makeUp.Blink), lensLeft, Tex("Lids", makeUp.Blink1), closedEyes, lensRight };
		makeUp.bodyItems = new[] { Tex("Lipstick", girl), Tex("EyeShade", girl), Tex("Blush", girl), lensLeft, Tex("Hair", girl), lensRight };
		makeUp.lenses = Enumerable.Range(0, 3).Select(i => new Texture { name = "Lens" + i }).ToArray();
		GameObject items = makeUp.makeoverObject = Go("Items", makeUp.gameObject);
		makeUp.subscrollViewbg = Go("ListBackground", items, active: false);
		string[] lists = { "LipSticks", "EyeShades", "BlushOns", "Lenses", "Hairs" };
		makeUp.subScrollViews = lists.Select(n => Go(n, items, active: false)).ToArray();
		string[] gridNames = { "LipStickGrid", "EyeShadeGrid", "BlushOnGrid", "LensGrid", "HairGrid" };
		// The index from Select pairs names with lists, so grid i is parented to
		// subScrollViews[i], for example LensGrid under Lenses.
		GameObject[] grids = gridNames.Select((n, i) => Go(n, makeUp.subScrollViews[i])).ToArray();
		foreach (GameObject g in grids)
		{
			g.AddComponent<MyScrollView1>().pageWidth = 600;
			Go("bin", g);
		}
		makeUp.lipStickGrid = grids[0];
		makeUp.eyeShadesGrid = grids[1];
		makeUp.blushOnGrid = grids[2];
		makeUp.lensesGrid = grids[3];
		makeUp.hairsGrid = grids[4];
		// Each of the five grids gets twelve cells named "1" to "12". The lowercase "bin" child
		// added above precedes them.
		makeUp.lipStickInGrid = Cells(grids[0], Names("", 12));
		makeUp.eyeShadesInGrid = Cells(grids[1], Names("", 12));
		makeUp.blushOnInGrid = Cells(grids[2], Names("", 12));
		makeUp.lensesInGrid = Cells(grids[3], Names("", 12));
		makeUp.hairsInGrid = Cells(grids[4], Names("", 12));
		makeUp.nextButton = Go("Next", items, 500, -300, false);
		makeUp.finalObject = Final(makeUp.gameObject);
	}

	/// <summary>
	/// Called once per make-over, so each make-over owns a separate, hidden final screen. Button
	/// indexes follow the name order, Home first.
	/// </summary>
	static GameObject Final(GameObject parent)
	{
		FinalScreenPanel final = Go("Final", parent, active: false).AddComponent<FinalScreenPanel>();
		final.buttons = new[] { "Home", "NextCharacter", "Share", "Rate", "MoreGames" }.Select(n => Go(n, final.gameObject)).ToArray();
		final.zalvoVoLogo = Go("CompanyLogo", final.gameObject, active: false);
		final.gameLogo = Go("GameLogo", final.gameObject, active: false);
		return final.gameObject;
	}

	static T Panel<T>(State state, bool popup = false) where T : BasePanel
	{
		// The object is named after the enum value, for example "MainMenu". panels must already be
		// set by Build, or Add throws a NullReferenceException.
		T panel = Go(state.ToString(), prefabs).AddComponent<T>();
		panel.state = state;
		panel.isPopup = popup;
		panels.Add(panel);
		return panel;
	}

	static GameObject Go(string name, GameObject parent, float x = 0, float y = 0, bool active = true, string tag = "Untagged")
	{
		// Parent is assigned before localPosition, so x and y are relative to the parent. A null
		// parent leaves the object at scene root.
		GameObject g = new GameObject(name) { tag = tag };
		g.SetActive(active);
		if (parent != null)
			g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	static UITexture Tex(string name, GameObject parent, float x = 0, float y = 0, float alpha = 1, bool active = true, string tag = "Untagged")
	{
		UITexture texture = Go(name, parent, x, y, active, tag).AddComponent<UITexture>();
		// An alpha of 0 keeps the texture invisible until game code raises it.
		texture.alpha = alpha;
		return texture;
	}

	static BoxCollider Box(GameObject g, float size)
	{
		BoxCollider box = g.AddComponent<BoxCollider>();
		// This makes a flat square collider of size by size with zero depth. The collider is
		// returned so callers can chain .gameObject.
		box.size = new Vector3(size, size, 0);
		return box;
	}

	/// <summary>
	/// A tween that waits for the game to play it, or with play set, one that plays as soon as it is shown.
	/// </summary>
	static T Tween<T>(GameObject g, float duration = 0.5f, bool play = false) where T : UITweener
	{
		T tween = g.AddComponent<T>();
		tween.duration = duration;
		// Each call adds another component. An object given two tweens of one type would carry
		// both.
		tween.enabled = play;
		return tween;
	}

	/// <summary>
	/// The gesture that shows how to use a tool; it comes out with the tool.
	/// </summary>
	static GameObject Hint(GameObject tool)
	{
		return Go("Hint", tool);
	}

	/// <summary>
	/// Grid cells named after catalogue keys, each with a thumbnail and its lock overlay as first child.
	/// </summary>
	static GameObject[] Cells(GameObject parent, params string[] keys)
	{
		// Each cell gets a 100 collider and a texture named after its key. Lock is its only child,
		// created active.
		GameObject[] cells = keys.Select(k => Go(k, parent)).ToArray();
		foreach (GameObject cell in cells)
		{
			Box(cell, 100).gameObject.AddComponent<UITexture>().mainTexture = new Texture { name = cell.name };
			Go("Lock", cell);
		}
		return cells;
	}

	static string[] Names(string prefix, int count)
	{
		// Names("AddOn", 3) gives AddOn1, AddOn2 and AddOn3, and a count of 0 gives an empty
		// array.
		return Enumerable.Range(1, count).Select(i => prefix + i).ToArray();
	}

	/// <summary>
	/// A tool that takes its own press and drag.
	/// </summary>
	static T Tool<T>(string name, GameObject parent, bool active = false) where T : MonoBehaviour
	{
		// Every Tool object starts at (-400, -300) with a 60 collider and a texture named after
		// the tool.
		GameObject g = Go(name, parent, -400, -300, active);
		Box(g, 60);
		g.AddComponent<UITexture>().mainTexture = new Texture { name = name };
		g.AddComponent<UIDragObject>();
		return g.AddComponent<T>();
	}

	/// <summary>
	/// A tool pressed through its parent: the parent takes the press and the drag, and its UIEventTrigger calls the
	/// tool's press and release methods.
	/// </summary>
	static T Forwarded<T>(string name, GameObject parent, string press, string release, bool active = false, float size = 60, float x = 300) where T : MonoBehaviour
	{
		// The holder sits at (x, -300) and, unless the caller adds one, has no collider. The tip
		// sits at the holder's origin and carries the only collider, sized by size.
		GameObject holder = Go(name, parent, x, -300, active);
		holder.AddComponent<UIDragObject>();
		GameObject tip = Go(name + "Tip", holder);
		Box(tip, size);
		T tool = tip.AddComponent<T>();
		UIEventTrigger trigger = holder.AddComponent<UIEventTrigger>();
		trigger.onPress.Add(new EventDelegate(tool, press));
		trigger.onRelease.Add(new EventDelegate(tool, release));
		return tool;
	}

	/// <summary>
	/// A drop that a bottle pours: it falls beside the head and grows.
	/// </summary>
	static void Drop(GameObject drop)
	{
		drop.SetActive(false);
		TweenPosition fall = Tween<TweenPosition>(drop);
		// The drop falls 150 units, from y 400 to 250 at x 250, while scaling up from zero. Both
		// tweens start disabled.
		fall.from = new Vector3(250, 400, 0);
		fall.to = new Vector3(250, 250, 0);
		Tween<TweenScale>(drop).from = new Vector3(0, 0, 0);
	}

	static GameObject Tray(string name, GameObject parent, float x)
	{
		// The tray starts 300 to the right of x and slides back to x. For example, x -400 starts
		// at -100. Its tag is "Tray".
		GameObject tray = Go(name, parent, x + 300, -100, tag: "Tray");
		Box(tray, 100);
		TweenPosition slide = Tween<TweenPosition>(tray);
		slide.from = new Vector3(x + 300, -100, 0);
		slide.to = new Vector3(x, -100, 0);
		return tray;
	}
}
