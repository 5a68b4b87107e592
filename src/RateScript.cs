/*
 * Runs a star rating popup: Start gathers the children of starsRoot in hierarchy order, and
 * tapping a star fills that many stars from the left. The rate button closes the popup and opens
 * the rating link, while the not-now button logs an analytics event and closes it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RateScript :BasePanel
{

	public Texture emptyStar;
	public Texture fullStar;
	List<GameObject> stars;
	public GameObject starsRoot;

	private int currentStars;
	private string rateUsURL = "market://details?id=com.zalvovo.android.hairandmakeupsalonrs";

	void Start()
	{
		// Star n in the list is the n-th child of starsRoot, so child order decides which stars
		// fill.
		stars = new List<GameObject>();
		foreach(Transform child in starsRoot.transform)
		{
			stars.Add(child.gameObject);
		}
		currentStars = 0;
	}

    private void DisableAll() {
		foreach(GameObject obj in stars)
		{
			obj.GetComponent<UITexture>().mainTexture = emptyStar; 
		}
	}

	/// <summary>
	/// Resets every star to empty, then fills the first count: Enable(3) on five stars gives three
	/// full and two empty. A count above the star total throws ArgumentOutOfRangeException.
	/// </summary>
	void Enable(int count)
	{
		DisableAll ();
		for(int i = 0; i<count; i++)
		{
            stars[i].GetComponent<UITexture>().mainTexture = fullStar;
		}
	}

	public void btnStarClicked(GameObject star)
	{
	     SoundManager.Instance.PlayButtonSound();
        // Stars are named by their rating, so a star named "4" fills four stars; a non-numeric
        // name throws FormatException.
        int currIndex = int.Parse(star.gameObject.name);
		Enable (currIndex);
		currentStars = currIndex;

	}
	public void btnNotNow() {
     SoundManager.Instance.PlayButtonSound();
   		GoogleAnalytics.LogEvent ("Feedback", "Not Now", "Button Clicked", 0);
        GameNavigationController.Instance.PopMenu();


	}
	public void btnRate() {

     SoundManager.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenu();
        // The popup is popped first, then the link is handed to the platform through
        // Application.OpenURL.
        Application.OpenURL(rateUsURL);


	} 
    void SendEmail()
    {
        string email = "info@games.example";
        string subject = MyEscapeURL("Deficiencies in Superstar Hair & Makeup Salon");
        string body = MyEscapeURL("Hello! Following is what I think can be improved in the game Superstar Hair & Makeup Salon\n\nSent from Android");
        Application.OpenURL("mailto:"+email+"?subject="+subject+"&body="+body);
    }
    string MyEscapeURL (string url)
    {
        return WWW.EscapeURL(url).Replace("+","%20");
    }
}
