/*
 * Makeover screen for the chosen character. Start loads her default hair, shows her dress, starts
 * a random blink and clears lock overlays on unlocked hair, add-on and glasses items. A table item
 * opens one sub scroll view; an unlocked item's texture goes on the girl, while a locked item goes
 * to the watch-video popup. The next button appears once one item of each kind has been picked.
 * NextButtonClicked saves the worn texture names to GameManager and swaps in the final screen.
 */
using UnityEngine;

public class MakeOverPanel : BasePanel
{
	public GameObject nextButton;
	public GameObject[] subScrollViews;
	public GameObject subscrollViewbg;
	public UITexture defaultfrontHairs;
	public UITexture defaultBackHairs;
	public GameObject dress1;
	public GameObject dress2;
	public GameObject dress3;
	public GameObject dress4;
	public UITexture MakeOverhairFront;
	public UITexture MakeOverhairback;
	public UITexture glasses;
	public UITexture addOn;
	/// <summary>
	/// Each flag is set on the first unlocked pick of its kind and is never reset here, not even by
	/// the bin. All three must be true for the next button to appear.
	/// </summary>
	bool hairUsed;
	bool addOnUsed;
	bool glassesUsed;
	public GameObject finalScreen;
	public GameObject eyeLid;
	public GameObject lips;

	/// <summary>
	/// Grid items follow the key order of their GameManager dictionary; child 0 of each is the lock
	/// overlay.
	/// </summary>
	public GameObject[] hairsInGrid;
	public GameObject[] addOnInGrid;
	public GameObject[] glassesInGrid;

	public GameObject girlObject;
	public GameObject makeoverObject;
	public GameObject finalScreenObject;

	void Start ()
	{
		GoogleAnalytics.LogScreenView ("MakeOverScreen");
		Resources.UnloadUnusedAssets ();
		// Random.Range with ints returns 5 to 9. The value is chosen once, so the blink interval
		// stays fixed for the panel's life.
		InvokeRepeating ("EyeLid", 1.0f, Random.Range (5, 10));
		// Clears any hair name left from an earlier makeover; NextButtonClicked sets it again only
		// if a hair is worn.
		Singleton<GameManager>.Instance.hairName = null;

		// CharacterNumber is 1-based (the selection screen stores key + 1). Any value outside 1–4
		// leaves the textures and dresses as they are in the scene.
		if (Singleton<GameManager>.Instance.CharacterNumber == 1) {
			defaultfrontHairs.mainTexture = Resources.Load<Texture> ("Girl1/Hair-front");
			defaultBackHairs.mainTexture = Resources.Load<Texture> ("Girl1/Hair-back");
			dress1.SetActive (true);
			dress2.SetActive (false);
			dress3.SetActive (false);
			dress4.SetActive (false);
			defaultfrontHairs.MakePixelPerfect ();
			defaultBackHairs.MakePixelPerfect ();

		} else if (Singleton<GameManager>.Instance.CharacterNumber == 2) {
			defaultfrontHairs.mainTexture = Resources.Load<Texture> ("Girl2/Hair-front");
			defaultBackHairs.mainTexture = Resources.Load<Texture> ("Girl2/Hair-back");
			dress1.SetActive (false);
			dress2.SetActive (true);
			dress3.SetActive (false);
			dress4.SetActive (false);
			defaultfrontHairs.MakePixelPerfect ();
			defaultBackHairs.MakePixelPerfect ();
		}else if(Singleton<GameManager>.Instance.CharacterNumber == 3) {
			defaultfrontHairs.mainTexture = Resources.Load<Texture> ("Girl3/Hair-front");
			defaultBackHairs.mainTexture = Resources.Load<Texture> ("Girl3/Hair-back");
			dress1.SetActive (false);
			dress2.SetActive (false);
			dress3.SetActive (true);
			dress4.SetActive (false);
			defaultfrontHairs.MakePixelPerfect ();
			defaultBackHairs.MakePixelPerfect ();
		} else if (Singleton<GameManager>.Instance.CharacterNumber == 4) {
			defaultfrontHairs.mainTexture = Resources.Load<Texture> ("Girl4/Front-hair");
			defaultBackHairs.mainTexture = Resources.Load<Texture> ("Girl4/Back-hair");
			dress1.SetActive (false);
			dress2.SetActive (false);
			dress3.SetActive (false);
			dress4.SetActive (true);
			defaultfrontHairs.MakePixelPerfect ();
			defaultBackHairs.MakePixelPerfect ();
		}
		// Starts with the default front hair shown and the makeover front hair hidden.
		MakeOverhairFront.gameObject.SetActive (false);
		defaultfrontHairs.gameObject.SetActive (true);
		
		InitializeHairsArray ();
		InitializeAddOnArray ();
		InitializeGlassesArray ();
	}

	/// <summary>
	/// Re-runs the three overlay passes. They only hide overlays and never show them, so items can
	/// become unlocked here but never locked again.
	/// </summary>
	public void UpdateUIChanges()
	{
		InitializeHairsArray ();
		InitializeAddOnArray ();
		InitializeGlassesArray ();
	}
	
	public void InitializeHairsArray()
	{
		int i = 0;
		
		// The i-th key pairs with hairsInGrid[i] by enumeration order; unlocked items lose their
		// overlay.
		foreach (string a in Singleton<GameManager>.Instance.hairsDictionary2.Keys)
		{
			if (!Singleton<GameManager>.Instance.hairsDictionary2[a].isLocked)
			{
				hairsInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
			}
			i++;
		}
	}
	
	public void InitializeAddOnArray()
	{
		int i = 0;
		
		// Same pairing as the hair pass, applied to the add-ons.
		foreach (string a in Singleton<GameManager>.Instance.addOnDictionary.Keys)
		{
			if (!Singleton<GameManager>.Instance.addOnDictionary[a].isLocked)
			{
				addOnInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
			}
			i++;
		}
	}
	
	public void InitializeGlassesArray()
	{
		int i = 0;
		
		// Same pairing again, applied to the glasses.
		foreach (string a in Singleton<GameManager>.Instance.glassesDictionary.Keys)
		{
			if (!Singleton<GameManager>.Instance.glassesDictionary[a].isLocked)
			{
				glassesInGrid[i].transform.GetChild(0).gameObject.SetActive(false);
			}
			i++;
		}
	}
	
	/// <summary>
	/// Runs repeatedly from Start. It shows the closed lid for 0.2 seconds, then OpenEyeLid hides
	/// it.
	/// </summary>
	public void EyeLid()
	{
		eyeLid.SetActive (true);
		Invoke ("OpenEyeLid", 0.2f);
	}

	public void OpenEyeLid()
	{
		eyeLid.SetActive (false);
	}
	
	/// <summary>
	/// itemName is a 0-based index into subScrollViews. All views are hidden first so only that one
	/// shows, and its first child's tween is reset so it slides in on every click.
	/// </summary>
	public void OnClickTableItem(string itemName)
	{
		Singleton<SoundManager>.Instance.PlayButton1Sound ();
		int item = int.Parse (itemName);
		for (int i = 0; i < subScrollViews.Length; i ++) 
		{
			subScrollViews[i].SetActive(false);
		}
		subscrollViewbg.SetActive (true);
		EmitShineParticles.Instance.EmitTheParticles ();
		subScrollViews [item].SetActive (true);
		subScrollViews[item].transform.GetChild(0).GetComponent<TweenPosition>().ResetToBeginning();
		subScrollViews[item].transform.GetChild(0).GetComponent<TweenPosition>().PlayForward();	
			
	}

	public void HairItemClicked(GameObject itemClicked)
	{
		string itemName = itemClicked.name;
		// The bin removes the makeover hair and brings back the default front hair; hairUsed stays
		// true.
		if (itemName == "Bin") 
		{
			Singleton<SoundManager>.Instance.PlayTrashSound ();
			Singleton<GameManager>.Instance.hairName = null;
			MakeOverhairFront.mainTexture  = null;
			MakeOverhairback.mainTexture = null;
			MakeOverhairFront.gameObject.SetActive (false);
			defaultfrontHairs.gameObject.SetActive (true);
		} 
		else 
		{
			if(!Singleton<GameManager>.Instance.hairsDictionary2[itemName].isLocked)
			{
				hairUsed = true;
				MakeOverhairFront.gameObject.SetActive (true);
				defaultfrontHairs.gameObject.SetActive (false);
				// Hairs 13, 14, 15, 16 and 20 have only a front texture. The others also load a
				// back texture whose name repeats the key, so key 7 loads Hair/Back/77.
				if(itemName == "13" || itemName == "14" || itemName == "15" || itemName == "16" || itemName == "20"){
					MakeOverhairFront.mainTexture = Resources.Load<Texture>("Hair/Front/" + itemName);
					MakeOverhairback.mainTexture = null;
					MakeOverhairFront.MakePixelPerfect();
					MakeOverhairback.MakePixelPerfect();
				}else{
					MakeOverhairFront.mainTexture = Resources.Load<Texture>("Hair/Front/" + itemName );
					MakeOverhairback.mainTexture = Resources.Load<Texture>("Hair/Back/" + itemName + itemName);
					MakeOverhairFront.MakePixelPerfect();
					MakeOverhairback.MakePixelPerfect();
				}
				// The same check runs in all three handlers, so whichever category is picked last
				// turns the next button on.
				if (hairUsed && addOnUsed && glassesUsed)
				{
					nextButton.SetActive(true);
				}
				EmitShineParticles.Instance.EmitTheParticles ();
				lips.SetActive(true);
				Invoke("deactiveLips",1.5f);
			}
			else
			{
				// For a locked item, its dictionary entry, a label and the clicked item's own
				// texture go into the InAppPurchases fields that CongratzPopup displays.
				Singleton<InAppPurchases>.Instance.itemToUnlock = Singleton<GameManager>.Instance.hairsDictionary2[itemName];
				Singleton<InAppPurchases>.Instance.itemToUnlockText = "Hairs";
				Singleton<InAppPurchases>.Instance.itemToUnlockTexture = itemClicked.gameObject.GetComponent<UITexture> ().mainTexture;
				GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WatchVideoPopUp);
			}
		}
	}

	public void deactiveLips(){
		lips.SetActive(false);
	}
	
	public void AddOnItemClicked(GameObject ItemName)
	{
		// The bin clears only the add-on texture; addOnUsed stays true.
		if(ItemName.name == "Bin")
		{
			Singleton<SoundManager>.Instance.PlayTrashSound ();
			addOn.gameObject.GetComponent<UITexture> ().mainTexture = null;
		}
		else
		{
			if(!Singleton<GameManager>.Instance.addOnDictionary[ItemName.name].isLocked)
			{
				addOnUsed = true;
				addOn.mainTexture = Resources.Load<Texture>("Addons/" + ItemName.name);
				addOn.MakePixelPerfect();
				
				if (hairUsed && addOnUsed && glassesUsed)
				{
					nextButton.SetActive(true);
				}
				EmitShineParticles.Instance.EmitTheParticles ();
				lips.SetActive(true);
				Invoke("deactiveLips",1.5f);
			}
			else
			{
				Singleton<InAppPurchases>.Instance.itemToUnlock = Singleton<GameManager>.Instance.addOnDictionary[ItemName.name];;
				Singleton<InAppPurchases>.Instance.itemToUnlockText = "Hair Accessories";
				Singleton<InAppPurchases>.Instance.itemToUnlockTexture = ItemName.gameObject.GetComponent<UITexture> ().mainTexture;
				GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WatchVideoPopUp);
			}
		}
	}

	public void GlassesItemClicked(GameObject ItemName) 
	{
		// The bin clears only the glasses texture; glassesUsed stays true.
		if(ItemName.name == "Bin")
		{
			Singleton<SoundManager>.Instance.PlayTrashSound ();
			glasses.gameObject.GetComponent<UITexture> ().mainTexture = null;
		}
		else
		{
			if(!Singleton<GameManager>.Instance.glassesDictionary[ItemName.name].isLocked)
			{
				glassesUsed = true;
				glasses.mainTexture = Resources.Load<Texture>("Glasses/" + ItemName.name);
				glasses.MakePixelPerfect();
				
				if (hairUsed && addOnUsed && glassesUsed)
				{
					nextButton.SetActive(true);
				}
				EmitShineParticles.Instance.EmitTheParticles ();
				lips.SetActive(true);
				Invoke("deactiveLips",1.5f);
			}
			else
			{
				Singleton<InAppPurchases>.Instance.itemToUnlock = Singleton<GameManager>.Instance.glassesDictionary[ItemName.name];
				Singleton<InAppPurchases>.Instance.itemToUnlockText = "Glasses";
				Singleton<InAppPurchases>.Instance.itemToUnlockTexture = ItemName.gameObject.GetComponent<UITexture> ().mainTexture;
				GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WatchVideoPopUp);
			}
		}
	}

	public void NextButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayCelebrationSound ();
		EmitShineParticles.Instance.EmitTheParticles ();

		// Each name is written only when its texture is set. Otherwise the GameManager value is
		// left as it was; hairName was already nulled in Start.
		if(MakeOverhairFront.mainTexture != null)
		{
			Singleton<GameManager>.Instance.hairName = MakeOverhairFront.mainTexture.name;
		}
		if(addOn.mainTexture != null)
		{
			Singleton<GameManager>.Instance.addOnName   = addOn.mainTexture.name;
		}
		if(glasses.mainTexture != null)
		{
			Singleton<GameManager>.Instance.glassesName = glasses.mainTexture.name;
		}


		// The final screen is shown inside this same panel: the girl slides and the makeover
		// controls are swapped for the final screen objects.
		girlObject.GetComponent<TweenPosition> ().PlayForward ();
		makeoverObject.SetActive (false);
		finalScreenObject.SetActive (true);
	}
}
