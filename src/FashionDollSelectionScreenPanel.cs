/*
 * Character selection screen. Start logs the screen, frees unused assets and builds the grid:
 * unlocked characters lose their lock overlay, and a fourth character joins the grid when key "3"
 * is unlocked. The grid then slides in, and scrolling is enabled a second later. Picking an
 * unlocked character stores its number, disables every selection collider and switches to the
 * washing scene after two seconds. Picking a locked one hands it to the watch-video popup.
 */
using UnityEngine;

public class FashionDollSelectionScreenPanel : BasePanel 
{

	public GameObject[] characters;
	public Transform charactersGrid;
	public Texture mauliTexture;
	public Texture lockedCharacter;
	public GameObject[] selectionButtons;

	void OnEnable(){
	}
	
	// Use this for initialization
	void Start ()
	{
		GoogleAnalytics.LogScreenView("SelectionScreen");
		Resources.UnloadUnusedAssets ();
		System.GC.Collect ();

		InitializecharacterArray ();
	}
	
	private void ShowAd(){
	}


	public void InitializecharacterArray()
	{
		int i = 0;
		
		// Keys are paired with characters by enumeration order, so characters must follow the
		// dictionary's order and hold at least as many entries. Child 0 of each is treated as the
		// lock overlay.
		foreach (string a in Singleton<GameManager>.Instance.characterDictionary.Keys)
		{
			if (!Singleton<GameManager>.Instance.characterDictionary[a].isLocked)
			{
				characters[i].transform.GetChild(0).gameObject.SetActive(false);
			}
			i++;
		}
		
		// The start position depends on the grid's width. With character 3 locked the grid starts
		// at x −793. Otherwise character 3 is reparented into the grid, the grid is repositioned,
		// and the start moves to x −1202.
		if(Singleton<GameManager>.Instance.characterDictionary["3"].isLocked)
		{
			charactersGrid.transform.localPosition = new Vector3 (-793f, -489f, 0f);
			charactersGrid.GetComponent<TweenPosition> ().from = new Vector3 (-793f, -489f, 0f);
		}
		else
		{
			characters[3].transform.parent = charactersGrid;
			characters[3].SetActive(true);
			NGUITools.MarkParentAsChanged(characters[3]);
			charactersGrid.GetComponent<UIGrid>().Reposition();
			charactersGrid.transform.localPosition = new Vector3 (-1202f, -489f, 0f);
			charactersGrid.GetComponent<TweenPosition> ().from = new Vector3 (-1202f, -489f, 0f);
		}
		// A pending unlock request overrides both cases: the grid slides from x 0 to −793. The
		// flag is cleared so this happens only once.
		if(Singleton<GameManager>.Instance.onUnlockCharacterClicked){
			Singleton<GameManager>.Instance.onUnlockCharacterClicked = false;
			charactersGrid.transform.localPosition = new Vector3 (0f, -489f, 0f);
			charactersGrid.GetComponent<TweenPosition> ().from = new Vector3 (0f, -489f, 0f);
			charactersGrid.GetComponent<TweenPosition> ().to = new Vector3 (-793f, -489f, 0f);
		}
		
		
		charactersGrid.GetComponent<UIGrid> ().enabled = true;
		charactersGrid.GetComponent<UIGrid>().Reposition();
		charactersGrid.GetComponent<TweenPosition> ().PlayForward ();
		// Scrolling and centering stay off for one second while the slide plays.
		Invoke ("EnableMyScrollView",1.0f);
	}
	
	void EnableMyScrollView()
	{
		charactersGrid.GetComponent<MyScrollViewReal> ().enabled = true;
		charactersGrid.GetComponent<UICenterOnChild>().enabled = true;
	}

	/// <summary>
	/// Clicks are ignored entirely while an ad impression is visible.
	/// </summary>
	public void OnCharacterSelection(GameObject characterName){
		if(!ChartboostSDK.Chartboost.isImpressionVisible())
		{
			Singleton<SoundManager>.Instance.PlayButtonSound ();
			if (!Singleton<GameManager>.Instance.characterDictionary [characterName.name].isLocked)
			{
				// Object names are 0-based dictionary keys, so the name "2" gives CharacterNumber
				// 3.
				Singleton<GameManager>.Instance.CharacterNumber = int.Parse (characterName.name) + 1;
				EmitcharacterParticle.Instance.EmitTheParticles ();
				
				foreach (GameObject g in selectionButtons)
				{
					g.GetComponent<BoxCollider> ().enabled = false;
				}
				
				Invoke("SwitchPanel", 2.0f);
			}
			else
			{
				Singleton<InAppPurchases>.Instance.itemToUnlock = Singleton<GameManager>.Instance.characterDictionary[characterName.name];
				Singleton<InAppPurchases>.Instance.itemToUnlockText = "Character Mauli";
				Singleton<InAppPurchases>.Instance.itemToUnlockTexture = lockedCharacter;
				GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WatchVideoPopUp);
			}
		}
	}
	
	void UpdateUIChanges()
	{
		InitializecharacterArray ();
	}
	
	public void SwitchPanel()
	{
		// Checked again because an impression may appear during the delay. If one is showing, the
		// switch is dropped and the colliders are turned back on, so a character can be picked again.
		if(!ChartboostSDK.Chartboost.isImpressionVisible())
		{
			GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WashingScene);
		}
		else
		{
			foreach (GameObject g in selectionButtons)
			{
				g.GetComponent<BoxCollider> ().enabled = true;
			}
		}
	}


}
