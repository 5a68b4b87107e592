/*
 * Drives the makeover screen by dressing character index 0, 1 or 2 in her base body, eye, lens,
 * blink and hair textures, clearing every stored category choice in GameManager and hiding lock
 * overlays on unlocked grid items. Table buttons open one category sub-scroll view. Each category
 * click handler either clears its layer ("bin"), applies an unlocked item by loading its texture
 * from Resources and recording its name in GameManager, or passes a locked item to InAppPurchases
 * and pushes the watch-video popup. A self-rescheduling Invoke pair animates blinking, and the
 * next button, shown after a hair choice, swaps to the final view.
 */
using System.Collections.Generic;
using UnityEngine;

public class MakeOverScript : BasePanel
{

    Dictionary<string, BaseItem> itemsToUnlock;
    /// <summary>
    /// Base character layers set in Start: 0 body, 1 eye base, 2 and 5 lens, 3 and 4 the two blink
    /// frames.
    /// </summary>
    public UITexture[] girlFeatures;

    /// <summary>
    /// One panel per category, indexed by the number OnClickTableItem parses from the clicked table
    /// button's name.
    /// </summary>
    public GameObject[] subScrollViews;
    public GameObject subscrollViewbg;

    /// <summary>
    /// Grid entries whose first child is the lock overlay; the n-th entry pairs with the n-th key
    /// visited in the matching GameManager dictionary.
    /// </summary>
    public GameObject[] hairsInGrid;
    public GameObject[] lipStickInGrid;
    public GameObject[] eyeShadesInGrid;
    public GameObject[] blushOnInGrid;
    public GameObject[] lensesInGrid;

    public GameObject mainGrid;
    public GameObject lipStickGrid;
    public GameObject eyeShadesGrid;
    public GameObject blushOnGrid;
    public GameObject lensesGrid;
    public GameObject hairsGrid;


    /// <summary>
    /// Makeup layers drawn on the character: 0 lips, 1 eye shadow, 2 blush, 3 and 5 lenses, 4 hair.
    /// </summary>
    public UITexture[] bodyItems;
    /// <summary>
    /// For each category, these flags let the first pick of item "3" page that grid forward and
    /// freeze its scrolling only once per panel instance.
    /// </summary>
    private bool lipsStickScrollcheck = false;
    private bool EyeShadesScrollcheck = false;
    private bool blushOnScrollcheck = false;
    private bool lensesScrollcheck = false;
    private bool hairsScrollcheck = false;

    /// <summary>
    /// Default lens per character, indexed by selectedCharacterIndex, so it needs an entry for
    /// every character index in use.
    /// </summary>
    public Texture[] lenses;

    /// <summary>
    /// Open-eye and closed-eye objects swapped by the blink loop; Blink1 also carries the
    /// eye-shadow blink frame.
    /// </summary>
    public GameObject Blink;
    public GameObject Blink1;

    public GameObject makeoverObject;
    public GameObject finalObject;

    /// <summary>
    /// Stays hidden until an unlocked hair is applied in hairsItemClicked.
    /// </summary>
    public GameObject nextButton;

    // Use this for initialization
    void Start()
    {
        GoogleAnalytics.LogScreenView("Makeover Screen");

        // Starts the blink loop after one second; Invoke finds methods by their string name, so
        // renaming StartBlinking or OpenEyes silently stops the loop.
        Invoke("StartBlinking", 1);

        // Only indices 0, 1 and 2 are handled; any other index leaves the layers as set in the
        // scene. Each branch loads that character's folder plus her own default lens and hair, and
        // MakePixelPerfect resizes each widget to its new texture.
        if (GameManager.Instance.selectedCharacterIndex == 0)
        {
            girlFeatures[0].mainTexture = Resources.Load<Texture>("Characters/0/body");
            girlFeatures[0].MakePixelPerfect();
            girlFeatures[1].mainTexture = Resources.Load<Texture>("Characters/0/eyesBase");
            girlFeatures[1].MakePixelPerfect();
            girlFeatures[2].mainTexture = this.lenses[0];
            girlFeatures[2].MakePixelPerfect();
            girlFeatures[3].mainTexture = Resources.Load<Texture>("Characters/0/blink1");
            girlFeatures[3].MakePixelPerfect();
            girlFeatures[4].mainTexture = Resources.Load<Texture>("Characters/0/blink2");
            girlFeatures[4].MakePixelPerfect();
            girlFeatures[5].mainTexture = this.lenses[0];
            girlFeatures[5].MakePixelPerfect();
            bodyItems[4].mainTexture = Resources.Load<Texture>("MakeUpItems/Hairs/1");
            bodyItems[4].MakePixelPerfect();

        }

        else if (GameManager.Instance.selectedCharacterIndex == 1)
        {
            girlFeatures[0].mainTexture = Resources.Load<Texture>("Characters/1/body");
            girlFeatures[0].MakePixelPerfect();
            girlFeatures[1].mainTexture = Resources.Load<Texture>("Characters/1/eyesBase");
            girlFeatures[1].MakePixelPerfect();
            girlFeatures[2].mainTexture = this.lenses[1];
            girlFeatures[2].MakePixelPerfect();
            girlFeatures[3].mainTexture = Resources.Load<Texture>("Characters/1/blink1");
            girlFeatures[3].MakePixelPerfect();
            girlFeatures[4].mainTexture = Resources.Load<Texture>("Characters/1/blink2");
            girlFeatures[4].MakePixelPerfect();
            girlFeatures[5].mainTexture = this.lenses[1];
            girlFeatures[5].MakePixelPerfect();
            bodyItems[4].mainTexture = Resources.Load<Texture>("MakeUpItems/Hairs/2");
            bodyItems[4].MakePixelPerfect();

        }

        else if (GameManager.Instance.selectedCharacterIndex == 2)
        {
            girlFeatures[0].mainTexture = Resources.Load<Texture>("Characters/2/body");
            girlFeatures[0].MakePixelPerfect();
            girlFeatures[1].mainTexture = Resources.Load<Texture>("Characters/2/eyesBase");
            girlFeatures[1].MakePixelPerfect();
            girlFeatures[2].mainTexture = this.lenses[2];
            girlFeatures[2].MakePixelPerfect();
            girlFeatures[3].mainTexture = Resources.Load<Texture>("Characters/2/blink1");
            girlFeatures[3].MakePixelPerfect();
            girlFeatures[4].mainTexture = Resources.Load<Texture>("Characters/2/blink2");
            girlFeatures[4].MakePixelPerfect();
            girlFeatures[5].mainTexture = this.lenses[2];
            girlFeatures[5].MakePixelPerfect();
            bodyItems[4].mainTexture = Resources.Load<Texture>("MakeUpItems/Hairs/11");
            bodyItems[4].MakePixelPerfect();
        }




        // Null means no item chosen in a category, the same state the bin buttons set, so choices
        // from an earlier visit are dropped.
        GameManager.Instance.lipstickName = null;
        GameManager.Instance.EyeShadeName = null;
        GameManager.Instance.blushOnName = null;
        GameManager.Instance.lensesName = null;
        GameManager.Instance.hairName = null;


        // Runs after the reset so unlocked items appear without their lock overlay from the first
        // frame.
        InitializeLipsStickArray();
        InitializeEyeShadesArray();
        InitializeBlushOnArray();
        InitializeLensesArray();
        InitializeHairsArray();

    }

    /// <summary>
    /// Re-runs the lock overlay pass, for example after an item is unlocked elsewhere; it only
    /// hides overlays and never shows one again.
    /// </summary>
    public void UpdateUIChanges()
    {

        InitializeLipsStickArray();
        InitializeEyeShadesArray();
        InitializeBlushOnArray();
        InitializeLensesArray();
        InitializeHairsArray();


    }

    /// <summary>
    /// Walks lipStickDictionary in enumeration order with a running index into lipStickInGrid and
    /// hides child 0 of each unlocked entry: with keys A locked and B unlocked, only
    /// lipStickInGrid[1] loses its overlay. More keys than grid entries throws
    /// IndexOutOfRangeException.
    /// </summary>
    public void InitializeLipsStickArray()
    {

        int count = 0;
        foreach (string makeUpItem in GameManager.Instance.lipStickDictionary.Keys)
        {
            if (!GameManager.Instance.lipStickDictionary[makeUpItem].isLocked)
            {
                lipStickInGrid[count].transform.GetChild(0).gameObject.SetActive(false);
            }
            count++;
        }

    }

    /// <summary>
    /// Same pass as InitializeLipsStickArray, over eyeShadesDictionary and eyeShadesInGrid.
    /// </summary>
    public void InitializeEyeShadesArray()
    {

        int count = 0;
        foreach (string makeUpItem in GameManager.Instance.eyeShadesDictionary.Keys)
        {
            if (!GameManager.Instance.eyeShadesDictionary[makeUpItem].isLocked)
            {
                eyeShadesInGrid[count].transform.GetChild(0).gameObject.SetActive(false);
            }
            count++;
        }


    }

    /// <summary>
    /// Same pass, over blushOnDictionary and blushOnInGrid.
    /// </summary>
    public void InitializeBlushOnArray()
    {

        int count = 0;
        foreach (string makeUpItem in GameManager.Instance.blushOnDictionary.Keys)
        {
            if (!GameManager.Instance.blushOnDictionary[makeUpItem].isLocked)
            {
                blushOnInGrid[count].transform.GetChild(0).gameObject.SetActive(false);
            }
            count++;
        }


    }

    /// <summary>
    /// Same pass, over lensesDictionary and lensesInGrid.
    /// </summary>
    public void InitializeLensesArray()
    {


        int count = 0;
        foreach (string makeUpItem in GameManager.Instance.lensesDictionary.Keys)
        {
            if (!GameManager.Instance.lensesDictionary[makeUpItem].isLocked)
            {
                lensesInGrid[count].transform.GetChild(0).gameObject.SetActive(false);
            }
            count++;
        }
    }

    /// <summary>
    /// Same pass, over hairsDictionary and hairsInGrid.
    /// </summary>
    public void InitializeHairsArray()
    {

        int count = 0;
        foreach (string makeUpItem in GameManager.Instance.hairsDictionary.Keys)
        {
            if (!GameManager.Instance.hairsDictionary[makeUpItem].isLocked)
            {
                hairsInGrid[count].transform.GetChild(0).gameObject.SetActive(false);
            }
            count++;
        }
    }

    /// <summary>
    /// The name is the numeric index of a sub-scroll view, so "2" hides every panel, shows the
    /// shared background and opens subScrollViews[2]. A non-numeric name throws FormatException
    /// before anything changes, while an index past the array throws only after the loop has hidden
    /// every panel.
    /// </summary>
    public void OnClickTableItem(string itemName)
    {

        SoundManager.Instance.PlayButton1Sound();

        int itemIndex = int.Parse(itemName);

        for (int i = 0; i < subScrollViews.Length; i++)
        {
            subScrollViews[i].SetActive(false);
        }

        this.subscrollViewbg.SetActive(true);

        this.subScrollViews[itemIndex].SetActive(true);

    }


    /// <summary>
    /// The clicked object's name selects the action: "bin" clears the lip layer and the stored
    /// name, and any other name must be a lipStickDictionary key or the lookup throws
    /// KeyNotFoundException. Unlocked items load from MakeUpItems/Lips/&lt;name&gt;, and locked
    /// ones go with their grid texture to InAppPurchases before the watch-video popup is pushed.
    /// The other category handlers follow this same shape.
    /// </summary>
    public void LipStickItemClicked(GameObject ItemName)
    {
        if (ItemName.name == "bin")
        {
            SoundManager.Instance.PlayTrashSound();
            GameManager.Instance.lipstickName = null;
            this.bodyItems[0].mainTexture = null;
            return;
        }

        itemsToUnlock = GameManager.Instance.lipStickDictionary;
        if (!GameManager.Instance.lipStickDictionary[ItemName.name].isLocked)
        {
            SoundManager.Instance.PlayButton1Sound();
            // SendMessageUpwards calls NextPage on the grid and its ancestors; the flag stops
            // later picks of item "3" from repeating it.
            if (ItemName.name == "3" && !lipsStickScrollcheck)
            {
                lipsStickScrollcheck = true;
                lipStickGrid.SendMessageUpwards("NextPage");
                lipStickGrid.GetComponent<MyScrollView1>().enabled = false;
            }

            GameManager.Instance.lipstickName = ItemName.name;
            this.bodyItems[0].mainTexture = Resources.Load<Texture>("MakeUpItems/Lips/" + ItemName.name);
            this.bodyItems[0].MakePixelPerfect();
            EmitShineParticles.Instance.EmitTheParticles();

        }
        else
        {
            // These fields are set before the popup is pushed because they describe the item it
            // offers to unlock.
            InAppPurchases.Instance.itemToUnlock = GameManager.Instance.lipStickDictionary[ItemName.name];
            InAppPurchases.Instance.itemToUnlockText = "Lipstick";
            InAppPurchases.Instance.itemToUnlockTexture = ItemName.gameObject.GetComponent<UITexture>().mainTexture;

            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);


        }

    }

    /// <summary>
    /// Besides the shadow layer, each choice sets Blink1 to the matching frame under
    /// MakeUpItems/EyeShadows/Blinks, and the bin restores the character's own blink2 frame.
    /// </summary>
    public void EyeShadesItemClicked(GameObject ItemName)
    {



        itemsToUnlock = GameManager.Instance.eyeShadesDictionary;
        if (ItemName.name == "bin")
        {
            SoundManager.Instance.PlayTrashSound();
            GameManager.Instance.EyeShadeName = null;
            this.bodyItems[1].mainTexture = null;
            this.Blink1.gameObject.GetComponent<UITexture>().mainTexture = Resources.Load<Texture>("Characters/" + GameManager.Instance.selectedCharacterIndex + "/blink2");
            this.Blink1.gameObject.GetComponent<UITexture>().MakePixelPerfect();
            return;
        }

        if (!GameManager.Instance.eyeShadesDictionary[ItemName.name].isLocked)
        {
            SoundManager.Instance.PlayButton1Sound();
            if (ItemName.name == "3" && !EyeShadesScrollcheck)
            {
                EyeShadesScrollcheck = true;
                eyeShadesGrid.SendMessageUpwards("NextPage");
                eyeShadesGrid.GetComponent<MyScrollView1>().enabled = false;
            }
            GameManager.Instance.EyeShadeName = ItemName.name;
            this.bodyItems[1].mainTexture = Resources.Load<Texture>("MakeUpItems/EyeShadows/" + ItemName.name);
            this.bodyItems[1].MakePixelPerfect();


            this.Blink1.gameObject.GetComponent<UITexture>().mainTexture = Resources.Load<Texture>("MakeUpItems/EyeShadows/Blinks/" + ItemName.name);
            this.Blink1.gameObject.GetComponent<UITexture>().MakePixelPerfect();

            EmitShineParticles.Instance.EmitTheParticles();

        }
        else
        {
            InAppPurchases.Instance.itemToUnlock = GameManager.Instance.eyeShadesDictionary[ItemName.name];
            InAppPurchases.Instance.itemToUnlockText = "EyeShade";
            InAppPurchases.Instance.itemToUnlockTexture = ItemName.gameObject.GetComponent<UITexture>().mainTexture;
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);


        }

    }

    public void BlushOnItemClicked(GameObject ItemName)
    {



        itemsToUnlock = GameManager.Instance.blushOnDictionary;

        if (ItemName.name == "bin")
        {
            SoundManager.Instance.PlayTrashSound();
            GameManager.Instance.blushOnName = null;
            this.bodyItems[2].mainTexture = null;
            return;
        }

        if (!GameManager.Instance.blushOnDictionary[ItemName.name].isLocked)
        {
            SoundManager.Instance.PlayButton1Sound();
            if (ItemName.name == "3" && !blushOnScrollcheck)
            {
                blushOnScrollcheck = true;
                blushOnGrid.SendMessageUpwards("NextPage");
                blushOnGrid.GetComponent<MyScrollView1>().enabled = false;
            }
            GameManager.Instance.blushOnName = ItemName.name;
            this.bodyItems[2].mainTexture = Resources.Load<Texture>("MakeUpItems/BlushOns/" + ItemName.name);
            this.bodyItems[2].MakePixelPerfect();
            EmitShineParticles.Instance.EmitTheParticles();

        }
        else
        {
            InAppPurchases.Instance.itemToUnlock = GameManager.Instance.blushOnDictionary[ItemName.name];
            InAppPurchases.Instance.itemToUnlockText = "Blushon";
            InAppPurchases.Instance.itemToUnlockTexture = ItemName.gameObject.GetComponent<UITexture>().mainTexture;
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);


        }

    }

    /// <summary>
    /// Lenses draw on two layers, 3 and 5, which always change together; instead of clearing them,
    /// the bin restores the character's default lens from the lenses array.
    /// </summary>
    public void LensesItemClicked(GameObject ItemName)
    {



        itemsToUnlock = GameManager.Instance.lensesDictionary;

        if (ItemName.name == "bin")
        {
            SoundManager.Instance.PlayTrashSound();
            GameManager.Instance.lensesName = null;
            this.bodyItems[3].mainTexture = this.lenses[GameManager.Instance.selectedCharacterIndex];
            this.bodyItems[3].MakePixelPerfect();
            this.bodyItems[5].mainTexture = this.lenses[GameManager.Instance.selectedCharacterIndex];
            this.bodyItems[5].MakePixelPerfect();
            return;
        }

        if (!GameManager.Instance.lensesDictionary[ItemName.name].isLocked)
        {
            SoundManager.Instance.PlayButton1Sound();
            if (ItemName.name == "3" && !lensesScrollcheck)
            {
                lensesScrollcheck = true;
                lensesGrid.SendMessageUpwards("NextPage");
                lensesGrid.GetComponent<MyScrollView1>().enabled = false;
            }
            GameManager.Instance.lensesName = ItemName.name;
            this.bodyItems[3].mainTexture = Resources.Load<Texture>("MakeUpItems/Lens/" + ItemName.name);
            this.bodyItems[3].MakePixelPerfect();
            this.bodyItems[5].mainTexture = Resources.Load<Texture>("MakeUpItems/Lens/" + ItemName.name);
            this.bodyItems[5].MakePixelPerfect();
            EmitShineParticles.Instance.EmitTheParticles();

        }
        else
        {
            InAppPurchases.Instance.itemToUnlock = GameManager.Instance.lensesDictionary[ItemName.name];
            InAppPurchases.Instance.itemToUnlockText = "Lense";
            InAppPurchases.Instance.itemToUnlockTexture = ItemName.gameObject.GetComponent<UITexture>().mainTexture;
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);


        }


    }

    /// <summary>
    /// Instead of leaving the layer empty, the bin reloads the character's default hair, the same
    /// textures Start uses; indices beyond 2 keep the current hair.
    /// </summary>
    public void hairsItemClicked(GameObject ItemName)
    {



        itemsToUnlock = GameManager.Instance.hairsDictionary;

        if (ItemName.name == "bin")
        {
            SoundManager.Instance.PlayTrashSound();
            GameManager.Instance.hairName = null;
            if (GameManager.Instance.selectedCharacterIndex == 0)
            {
                this.bodyItems[4].mainTexture = Resources.Load<Texture>("MakeUpItems/Hairs/1");
                this.bodyItems[4].MakePixelPerfect();
            }
            else if (GameManager.Instance.selectedCharacterIndex == 1)
            {
                this.bodyItems[4].mainTexture = Resources.Load<Texture>("MakeUpItems/Hairs/2");
                this.bodyItems[4].MakePixelPerfect();
            }

            else if (GameManager.Instance.selectedCharacterIndex == 2)
            {
                this.bodyItems[4].mainTexture = Resources.Load<Texture>("MakeUpItems/Hairs/11");
                this.bodyItems[4].MakePixelPerfect();
            }
            return;
        }

        if (!GameManager.Instance.hairsDictionary[ItemName.name].isLocked)
        {
            SoundManager.Instance.PlayButton1Sound();
            if (ItemName.name == "3" && !hairsScrollcheck)
            {
                hairsScrollcheck = true;
                hairsGrid.SendMessageUpwards("NextPage");
                this.hairsGrid.GetComponent<MyScrollView1>().enabled = false;
            }
            GameManager.Instance.hairName = ItemName.name;
            this.bodyItems[4].mainTexture = Resources.Load<Texture>("MakeUpItems/Hairs/" + ItemName.name);
            this.bodyItems[4].MakePixelPerfect();
            EmitShineParticles.Instance.EmitTheParticles();
            // Any applied unlocked hair reveals the next button, and the bin leaves it as it is.
            nextButton.SetActive(true);
        }
        else
        {
            InAppPurchases.Instance.itemToUnlock = GameManager.Instance.hairsDictionary[ItemName.name];
            InAppPurchases.Instance.itemToUnlockText = "Hair";
            InAppPurchases.Instance.itemToUnlockTexture = ItemName.gameObject.GetComponent<UITexture>().mainTexture;
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);


        }
    }

    /// <summary>
    /// Ends the makeover by hiding its view and showing the final one; the names stored in
    /// GameManager are not touched here.
    /// </summary>
    public void NextButtonClick()
    {
        SoundManager.Instance.PlayCelebrationSound();
        EmitShineParticles.Instance.EmitTheParticles();
        makeoverObject.SetActive(false);
        finalObject.SetActive(true);
    }

    /// <summary>
    /// Closes the eyes for 0.25 seconds, and OpenEyes waits 3 seconds before calling back, so each
    /// blink cycle lasts 3.25 seconds and keeps repeating.
    /// </summary>
    void StartBlinking()
    {
        Blink1.gameObject.SetActive(true);
        Blink.gameObject.SetActive(false);
        Invoke("OpenEyes", 0.25f);
    }

    void OpenEyes()
    {
        Blink1.gameObject.SetActive(false);
        Blink.gameObject.SetActive(true);
        Invoke("StartBlinking", 3);

    }

    /// <summary>
    /// Repeats the lock overlay refresh that UpdateUIChanges performs.
    /// </summary>
    void RewardUser()
    {

        InitializeLipsStickArray();
        InitializeEyeShadesArray();
        InitializeBlushOnArray();
        InitializeLensesArray();
        InitializeHairsArray();
    }

}
