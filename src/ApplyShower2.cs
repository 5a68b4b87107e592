/*
 * Rinses off the mask: press and release toggle the particles, sound and pressed flag. Each
 * physics step over "Mask" while pressed fades the mask texture and fills the bar by 0.003, and
 * when the mask is gone the shower stops and sends "Next" upward.
 */
using UnityEngine;

public class ApplyShower2 : MonoBehaviour {
	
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
	public void Spressing()
	{
		if(!showerDone)
		{
			gesture.SetActive(false);
		}
		// On the first press only, this shows the bar's parent and zeroes the bar.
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
		if (other.gameObject.tag == "Mask" && pressed) {
			
			// Same facing rule as the other showers: a positive parent local x sprays toward -x;
			// otherwise the shower is mirrored and sprays toward +x.
			if(transform.parent.localPosition.x >0)
			{
				transform.parent.localScale = new Vector3(1,1,1);
				showerParticles.gameObject.GetComponent<ParticleEmitter>().worldVelocity = new Vector3(-0.5f,0,0);
			}
			else{
				transform.parent.localScale = new Vector3(-1,1,1);
				showerParticles.gameObject.GetComponent<ParticleEmitter>().worldVelocity = new Vector3(0.5f,0,0);
			}
			progressBar.gameObject.GetComponent<UIProgressBar>().value =progressBar.gameObject.GetComponent<UIProgressBar>().value + 0.003f;
			other.gameObject.GetComponent<UITexture>().alpha = other.gameObject.GetComponent<UITexture>().alpha - 0.003f;
			// About 334 steps take an opaque mask below 0; showerDone then stops the release
			// handler from showing the gesture again.
			if (other.gameObject.GetComponent<UITexture>().alpha < 0) {
				showerDone = true;
				
				progressBar.transform.parent.gameObject.SetActive(false);
				SoundManager.Instance.StopInGameLoop();
				showerParticles.emit =false;
				EmitShineParticles.Instance.EmitTheParticles ();
				SendMessageUpwards("EnableMainTableItems", "Next");
				this.transform.parent.gameObject.SetActive(false);
				
			}
		}
	}
}
