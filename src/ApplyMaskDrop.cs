/*
 * Spreads a mask: while the press is held and the object overlaps a "Mask" texture, each physics
 * step raises the texture's alpha and the progress bar together. When the texture passes full
 * opacity, the task ends and the next item is enabled.
 */
using UnityEngine;

public class ApplyMaskDrop : MonoBehaviour {

	public GameObject gesture;
	bool pressed;
	public GameObject progressBar;
	bool isProgressBar;
	bool maskDone;

	// Use this for initialization
	void Start ()
	{
		maskDone = false;
		isProgressBar =false;
	}
	
	void OnPress(bool press)
	{
		if(press)
		{  
			if(!maskDone)
			{
				gesture.SetActive(false);
			}
		
			// Only the first press shows the bar and zeroes it, so releasing and pressing again
			// resumes progress.
			if(!isProgressBar)
			{
				progressBar.transform.parent.gameObject.SetActive(true);
				progressBar.gameObject.GetComponent<UIProgressBar>().value = 0;	
				isProgressBar =true;	
			}
			gesture.SetActive(false);
			SoundManager.Instance.PlayMaskSound();
			pressed = true;

		} else {
			if(!maskDone)
			{
				gesture.SetActive(true);
			
			}
			SoundManager.Instance.StopInGameLoop();
			pressed =false;
		}
	}
	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Mask" && pressed) {
			// Both values rise by 0.003 per step; a texture starting at alpha 0 passes 1 after
			// about 334 steps.
			progressBar.gameObject.GetComponent<UIProgressBar>().value =progressBar.gameObject.GetComponent<UIProgressBar>().value + 0.003f;
			other.gameObject.GetComponent<UITexture>().alpha =other.gameObject.GetComponent<UITexture>().alpha + 0.003f;
			if(other.gameObject.GetComponent<UITexture>().alpha >1)
			{
				maskDone = true;
				progressBar.transform.parent.gameObject.SetActive(false);
				SoundManager.Instance.StopInGameLoop();
				EmitShineParticles.Instance.EmitTheParticles ();
				SendMessageUpwards("EnableNextItem", "Shower1");
				this.transform.parent.gameObject.SetActive(false);

			}
		}
	}
}
