/*
 * Washes off a "Dirt" texture: press and release callbacks turn the water particles, sound and
 * pressed flag on and off. Each physics step of overlap while pressed fades the dirt and fills the
 * bar, and at zero the shower stops and hands over to the next item.
 */
using UnityEngine;

public class ApplyShower : MonoBehaviour {

	public ParticleEmitter showerParticles;
	public GameObject gesture;
	bool pressed;
	public GameObject progressBar;
	bool isProgressBar;
	bool showerDone;

	
	// Use this for initialization
	void Start () {
		showerDone = false;
		isProgressBar = false;
	
	}
	public void GestureActiveAfterTween()
	{
		gesture.SetActive (true);
	}
	public void Spressing()
	{
		if(!showerDone)
		{
			gesture.SetActive(false);
		}
		// The bar is shown and zeroed on the first press only, so progress carries over between
		// presses.
		if(!isProgressBar)
		{
			progressBar.transform.parent.gameObject.SetActive(true);
			progressBar.gameObject.GetComponent<UIProgressBar>().value = 0;	
			isProgressBar =true;	
		}
		gesture.SetActive(false);
		showerParticles.emit =true;  
		SoundManager.Instance.PlayShowerSound();
		pressed = true;
	}
	public void SReleasing()
	{
		if (!showerDone) {
			gesture.SetActive(true);
		}
		SoundManager.Instance.StopInGameLoop();
		showerParticles.emit =false;
		pressed = false;
	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Dirt" && pressed) {

			// When the shower's parent sits at positive local x, it keeps normal scale and sprays
			// left at -0.5; otherwise it is mirrored and sprays right at 0.5, so the water always
			// points back toward the middle.
			if(transform.parent.localPosition.x >0)
			{
				transform.parent.localScale = new Vector3(1,1,1);
				showerParticles.gameObject.GetComponent<ParticleEmitter>().worldVelocity = new Vector3(-0.5f,0,0);
			}
			else{
				transform.parent.localScale = new Vector3(-1,1,1);
				showerParticles.gameObject.GetComponent<ParticleEmitter>().worldVelocity = new Vector3(0.5f,0,0);
			}
			// At 0.003 per step, an opaque dirt texture drops below 0 after about 334 steps.
			progressBar.gameObject.GetComponent<UIProgressBar>().value =progressBar.gameObject.GetComponent<UIProgressBar>().value + 0.003f;
			other.gameObject.GetComponent<UITexture>().alpha = other.gameObject.GetComponent<UITexture>().alpha - 0.003f;
			if (other.gameObject.GetComponent<UITexture>().alpha < 0) {
				showerDone = true;

				progressBar.transform.parent.gameObject.SetActive(false);
				SoundManager.Instance.StopInGameLoop();
				showerParticles.emit =false;
				EmitShineParticles.Instance.EmitTheParticles ();
				SendMessageUpwards("EnableNextItem", "EyeRoller");
				this.transform.parent.gameObject.SetActive(false);
				
			}
		}
	}
	
}
