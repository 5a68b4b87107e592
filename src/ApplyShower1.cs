/*
 * Rinses suds: while pressed, each physics step over "Suds" fades the suds and raises the water
 * drops texture by the same amount. When the suds are gone, the shower stops and the towel is
 * enabled.
 */
using UnityEngine;

public class ApplyShower1 : MonoBehaviour {
	
	public ParticleEmitter showerParticles;
	public GameObject gesture;
	bool pressed;
	public GameObject progressBar;
	bool isProgressBar;
	bool showerDone;
	public GameObject waterDrops;
	
	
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
		if(!isProgressBar)
		{
			// Unlike ApplyShower, this toggles the bar object itself rather than its parent.
			progressBar.gameObject.SetActive(true);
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
		if (other.gameObject.tag == "Suds" && pressed) {
			
			// Same facing rule: a positive parent local x keeps normal scale with spray at -0.5 on
			// x; otherwise the shower is mirrored with spray at +0.5.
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
			// Water drops gain what the suds lose, so opaque suds that vanish after about 334
			// steps leave drops that started at 0 at about full opacity, ready for the towel.
			waterDrops.GetComponent<UITexture>().alpha =waterDrops.GetComponent<UITexture>().alpha+0.003f;
			if (other.gameObject.GetComponent<UITexture>().alpha < 0) {
				showerDone = true;
				
				progressBar.gameObject.SetActive(false);
				SoundManager.Instance.StopInGameLoop();
				showerParticles.emit =false;
				EmitShineParticles.Instance.EmitTheParticles ();
				SendMessageUpwards("EnablewashingItem", "Towel");
				this.transform.parent.gameObject.SetActive(false);
				
			}
		}
	}
}
