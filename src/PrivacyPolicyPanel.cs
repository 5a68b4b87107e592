/*
 * The OK button plays a click sound and pops this panel off the navigation stack.
 */
using UnityEngine;

public class PrivacyPolicyPanel :BasePanel
{
	// Use this for initialization
	void Start ()
	{
	}

    public void OnOkButtonClicked()
    {

        SoundManager.Instance.PlayButtonSound();
        GameNavigationController.Instance.PopMenu();

    }
	
}
