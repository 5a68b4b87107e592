/*
 * Lets the player roll a tool over a "DarkCircles" texture. A press tilts the parent and shows a
 * progress bar. Each physics step of contact while pressed fades the texture and fills the bar.
 * Once the texture is gone, the tool reports to its ancestors and hides.
 */
using UnityEngine;

public class ApplyEyeRoller : MonoBehaviour {

	public GameObject gesture;
	bool pressed;
	public GameObject progressBar;
	bool isProgressBar;
	bool eyeRollerDone;


	// Use this for initialization
	void Start ()
	{
		eyeRollerDone = false;
		isProgressBar = false;
	}

	public void Parentpressing()
	{
		if(!eyeRollerDone)
		{
			gesture.SetActive(false);
		}
	
		// The bar is shown and reset to 0 only on the first press; later presses keep the progress
		// already made.
		if(!isProgressBar)
		{
			progressBar.transform.parent.gameObject.SetActive(true);
			progressBar.gameObject.GetComponent<UIProgressBar>().value = 0;	
			isProgressBar =true;	
		}
	
		this.transform.parent.gameObject.GetComponent<TweenRotation>().PlayForward ();
		gesture.SetActive(false);
		pressed = true;

	}

	public void ParentReleasing()
	{
		if (!eyeRollerDone) {
			gesture.SetActive(true);
		
		}
		this.transform.parent.gameObject.GetComponent<TweenRotation>().PlayReverse ();
		SoundManager.Instance.StopInGameLoop();
		pressed = false;
	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "DarkCircles" && pressed) {
			SoundManager.Instance.PlayCreamApplySound();
			// Bar and texture move in lockstep by 0.005 per step, so a fully opaque texture drops
			// below 0 after roughly 200 steps, when the bar has gained about 1.0.
			progressBar.gameObject.GetComponent<UIProgressBar>().value = progressBar.gameObject.GetComponent<UIProgressBar>().value + 0.005f;
			other.gameObject.GetComponent<UITexture>().alpha = other.gameObject.GetComponent<UITexture>().alpha - 0.005f;
			if (other.gameObject.GetComponent<UITexture>().alpha < 0) {
				eyeRollerDone =true;
				progressBar.transform.parent.gameObject.SetActive(false);
				SoundManager.Instance.StopInGameLoop();
				EmitShineParticles.Instance.EmitTheParticles ();
				SendMessageUpwards("EnableMainTableItems", "PluckerAndPimplePopper");
				SendMessageUpwards("EnableNextItem", "Plucker");
				this.transform.parent.gameObject.SetActive(false);
			}
		}
	}
}
