/*
 * Runs the character selection screen: Start resets the chosen character to index 0 and hides the
 * lock overlay on each unlocked character. Tapping an unlocked character stores its numeric name
 * as selectedCharacterIndex, disables every selection button's collider and pushes the spa scene
 * 1.5 seconds later. Tapping a locked one sends it to InAppPurchases and pushes the watch-video
 * popup.
 */
using UnityEngine;

public class SelectionScreenPanel :BasePanel {
    public GameObject selectionGrid;
    public GameObject[] characterObjects;
    public Texture lockedCharacter;
    public GameObject[] selectionButtons;

    public SelectionScreenPanel ()
    {

    }

    void OnEnable () {
        
       
    }
    void Start () {

        GoogleAnalytics.LogScreenView("SelectionScreen");
        
        GameManager.Instance.selectedCharacterIndex = 0;


        InitializeCharactersArray();


    }

    /// <summary>
    /// The n-th key visited in makeUpCharacterDictionary pairs with characterObjects[n], whose
    /// child 0 is its lock overlay; more keys than objects throws IndexOutOfRangeException.
    /// </summary>
    public void InitializeCharactersArray()
    {
        int count = 0;
        foreach(string itemKey in GameManager.Instance.makeUpCharacterDictionary.Keys)
        {
            if(!GameManager.Instance.makeUpCharacterDictionary[itemKey].isLocked)
            {
                characterObjects[count].transform.GetChild(0).gameObject.SetActive(false);
            }
            count++;
        }
        
        
    }

  

    void ShowAd ()
    {
    }
  

    /// <summary>
    /// character.name must be a makeUpCharacterDictionary key, and for an unlocked character also a
    /// number, or the lookup or int.Parse throws.
    /// </summary>
    public void OnCharacterSelection (GameObject character)
    {
        if(!GameManager.Instance.makeUpCharacterDictionary[character.name].isLocked)
        {
            EmitShineParticles.Instance.EmitTheParticles();
            int characterIndex = int.Parse(character.name);
            GameManager.Instance.selectedCharacterIndex = characterIndex;
            // Turning off the colliders blocks further taps during the 1.5 second delay before
            // SwitchPanel runs by its string name.
            foreach (GameObject button in selectionButtons) {
                button.GetComponent<BoxCollider>().enabled = false;
            }

            Invoke("SwitchPanel", 1.5f);

        }
        else
        {
            // Locked characters show the shared lockedCharacter texture with the item's own
            // itemName as the popup text.
            InAppPurchases.Instance.itemToUnlock = GameManager.Instance.makeUpCharacterDictionary[character.name];
            InAppPurchases.Instance.itemToUnlockText = GameManager.Instance.makeUpCharacterDictionary[character.name].itemName;
            InAppPurchases.Instance.itemToUnlockTexture = lockedCharacter;
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
            
            
        }
        
        
    }

    /// <summary>
    /// Re-applies the overlay pass, hiding overlays of characters unlocked since Start.
    /// </summary>
    void UpdateUIChanges()
    {
        
        InitializeCharactersArray();


    }

   public  void SwitchPanel()
    {
        
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.SpaScene);

        
    }
    public  void ActiveCenterOnChild ()
    {
        // Enabling UICenterOnChild lets the selection grid snap to center one child.
        selectionGrid.GetComponent<UICenterOnChild>().enabled = true; 

    }


}
