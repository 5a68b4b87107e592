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
	static GameObject prefabs;
	static List<BasePanel> panels;

	public static GameObject Build()
	{
		prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);
		panels = new List<BasePanel>();

		GameObject manager = Go("GameManager", null, active: false, tag: "GameManager");
		GameManager gameManager = manager.AddComponent<GameManager>();
		gameManager._adsManager = Go("Ads", manager);
		gameManager._adsManager.AddComponent<AdvertisementManager>().enabled = false;
		gameManager._analytics = Go("Analytics", manager);
		gameManager._analytics.AddComponent<GoogleAnalytics>().enabled = false;
		gameManager._analytics.AddComponent<GoogleAnalyticsV4>().enabled = false;

		GameObject sound = Go("SoundManager", null, active: false);
		sound.AddComponent<AudioSource>();
		SoundManager soundManager = sound.AddComponent<SoundManager>();
		soundManager.inGameLoopAudioSource = Go("Effects", sound).AddComponent<AudioSource>();
		soundManager.isMultipleSounds = true;
		foreach (var field in typeof(SoundManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			field.SetValue(soundManager, new AudioClip { name = field.Name });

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
		Menus();
		Panel<BasePanel>(State.WashingScene);
		Panel<BasePanel>(State.SpaScene);
		navigation.panelPrefabs = panels.ToArray();

		foreach (GameObject g in new[] { manager, sound, shine, character, lice, root })
			g.SetActive(true);
		return prefabs;
	}

	static void Menus()
	{
		GDPRConsent consent = Panel<GDPRConsent>(State.GDPRConsentPopup, true);
		consent.panelContainer = Go("Dialog", consent.gameObject);
		consent.panelContainer.transform.localScale = new Vector3(0, 0, 0);
		Tween<TweenScale>(consent.panelContainer).from = new Vector3(0, 0, 0);
		GameObject agree = Go("Agree", consent.panelContainer);
		Tween<TweenScale>(agree, play: true).to = new Vector3(1.1f, 1.1f, 1);
		consent.tick = Go("Tick", agree, active: false);

		GDPRConsentWithdrawal withdrawal = Panel<GDPRConsentWithdrawal>(State.GDPRConsentWithdrawal, true);
		withdrawal.tick = Go("Tick", withdrawal.gameObject, active: false);

		MainMenuPanel menu = Panel<MainMenuPanel>(State.MainMenu);
		menu.musicOn = Go("MusicOn", menu.gameObject);
		menu.musicOff = Go("MusicOff", menu.gameObject);

		Panel<PrivacyPolicyPanel>(State.PrivacyPolicy, true);
		Panel<BasePanel>(State.Store);
		Panel<BasePanel>(State.WatchVideoPopUp, true);

		DailyBonusPopup bonus = Panel<DailyBonusPopup>(State.DailyBonusPopup, true);
		bonus.ticks = Enumerable.Range(1, 9).Select(i => Go("Tick" + i, bonus.gameObject, active: false)).ToArray();

		RateScript rate = Panel<RateScript>(State.RateusPopup, true);
		rate.emptyStar = new Texture { name = "EmptyStar" };
		rate.fullStar = new Texture { name = "FullStar" };
		rate.starsRoot = Go("Stars", rate.gameObject);
		for (int i = 1; i <= 5; i++)
			Tex(i.ToString(), rate.starsRoot).mainTexture = rate.emptyStar;

		GameSelectionPanel selection = Panel<GameSelectionPanel>(State.GameSelection);
		selection.selectionButtons = new[] { "HairSalon", "MakeupSalon" }.Select(n => Box(Go(n, selection.gameObject), 300).gameObject).ToArray();

		FashionDollSelectionScreenPanel hairCharacters = Panel<FashionDollSelectionScreenPanel>(State.SelectionScene);
		GameObject grid = Go("Characters", hairCharacters.gameObject);
		hairCharacters.charactersGrid = grid.transform;
		Tween<TweenPosition>(grid).to = new Vector3(-300, -489, 0);
		grid.AddComponent<UIGrid>();
		grid.AddComponent<MyScrollViewReal>().enabled = false;
		grid.AddComponent<UICenterOnChild>().enabled = false;
		hairCharacters.characters = Cells(grid, "0", "1", "2").Concat(Cells(hairCharacters.gameObject, "3")).ToArray();
		hairCharacters.characters[3].SetActive(false);
		hairCharacters.selectionButtons = hairCharacters.characters;
		hairCharacters.mauliTexture = new Texture { name = "Mauli" };
		hairCharacters.lockedCharacter = new Texture { name = "LockedCharacter", width = 300, height = 400 };

		SelectionScreenPanel makeUpCharacters = Panel<SelectionScreenPanel>(State.SelectionScene2);
		makeUpCharacters.selectionGrid = Go("Characters", makeUpCharacters.gameObject);
		makeUpCharacters.selectionGrid.AddComponent<UICenterOnChild>().enabled = false;
		makeUpCharacters.characterObjects = Cells(makeUpCharacters.selectionGrid, "0", "1", "2");
		makeUpCharacters.selectionButtons = makeUpCharacters.characterObjects;
		makeUpCharacters.lockedCharacter = hairCharacters.lockedCharacter;

		CongratulationPopUp wheel = Panel<CongratulationPopUp>(State.CongratulationPopUp, true);
		TweenPosition slide = Tween<TweenPosition>(wheel.gameObject, play: true);
		slide.from = new Vector3(0, -800, 0);
		wheel.circle = Tween<TweenRotation>(Go("Wheel", wheel.gameObject), 3, true);
		wheel.circle.to = new Vector3(0, 0, 720);
		wheel.circle.onFinished.Add(new EventDelegate(wheel, "ShowLabelTag"));
		wheel.label = Go("Label", wheel.gameObject, active: false).AddComponent<UILabel>();
		wheel.label.text = "You won";
		wheel.itemTag = Go("Prize", wheel.gameObject, active: false).AddComponent<UILabel>();
		wheel.numberOfItems = 9;
		wheel.itemNames = new[] { "Hair 19", "Hair 20", "Hair 21", "Add-on 13", "Add-on 14", "Add-on 15", "Glasses 13", "Glasses 14", "Glasses 15" };

		CongratzPopup unlocked = Panel<CongratzPopup>(State.CongratzPopup, true);
		unlocked.gameObject.AddComponent<UIWidget>();
		Tween<TweenAlpha>(unlocked.gameObject);
		unlocked.imageHolder = Tex("Picture", unlocked.gameObject);
		unlocked.imageName = Go("Name", unlocked.gameObject).AddComponent<UILabel>();
	}

	static T Panel<T>(State state, bool popup = false) where T : BasePanel
	{
		T panel = Go(state.ToString(), prefabs).AddComponent<T>();
		panel.state = state;
		panel.isPopup = popup;
		panels.Add(panel);
		return panel;
	}

	static GameObject Go(string name, GameObject parent, float x = 0, float y = 0, bool active = true, string tag = "Untagged")
	{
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
		texture.alpha = alpha;
		return texture;
	}

	static BoxCollider Box(GameObject g, float size)
	{
		BoxCollider box = g.AddComponent<BoxCollider>();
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
		tween.enabled = play;
		return tween;
	}

	/// <summary>
	/// Grid cells named after catalogue keys, each with a thumbnail and its lock overlay as first child.
	/// </summary>
	static GameObject[] Cells(GameObject parent, params string[] keys)
	{
		GameObject[] cells = keys.Select(k => Go(k, parent)).ToArray();
		foreach (GameObject cell in cells)
		{
			Box(cell, 100).gameObject.AddComponent<UITexture>().mainTexture = new Texture { name = cell.name };
			Go("Lock", cell);
		}
		return cells;
	}
}
