/*
 * Scrubs with the sponge: while it is pressed over "Suds", each physics step builds the suds
 * texture and fades the dirt and flyaway hair textures. When the suds pass full opacity, it shows
 * lips for two seconds, advances the washing items and the scroll view page, and hides itself.
 */
using UnityEngine;

public class ApplyShampuSpongue : MonoBehaviour {

	public GameObject dirt;
	public UITexture flyawayHairs;
	public GameObject myscrollview;
	bool pressed;
	public GameObject lips;
	public ParticleEmitter bubbleParticles;
	public GameObject guesture;
	public UIProgressBar progressBar;

	// Use this for initialization
	void Start () {

		// The bar starts empty and visible as soon as the sponge appears.
		progressBar.value = 0;
		progressBar.gameObject.SetActive(true);
	}
	void OnPress(bool isPressed)
	{
		if (isPressed) {
			guesture.SetActive(false);
			SoundManager.Instance.PlayShampuSound();
			bubbleParticles.emit =true;
			pressed = true;
		} else { 
			SoundManager.Instance.StopInGameLoop();
			pressed =false;
			bubbleParticles.emit =false;
		}
	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag  == "Suds" && pressed) {
			// All four values move by 0.005 per step; suds starting at alpha 0 pass 1 after about
			// 201 steps.
			other.gameObject.GetComponent<UITexture>().alpha = other.gameObject.GetComponent<UITexture>().alpha +0.005f;
			dirt.gameObject.GetComponent<UITexture>().alpha = dirt.gameObject.GetComponent<UITexture>().alpha-0.005f;
			flyawayHairs.gameObject.GetComponent<UITexture>().alpha = flyawayHairs.gameObject.GetComponent<UITexture>().alpha-0.005f;
			progressBar.value = progressBar.value +0.005f;

			if (other.gameObject.GetComponent<UITexture>().alpha >1) {
				SoundManager.Instance.StopInGameLoop();
				lips.SetActive(true);
				Invoke("deactiveLips",2f);
				bubbleParticles.emit =false;
				EmitShineParticles.Instance.EmitTheParticles ();
				SendMessageUpwards("EnablewashingItem","Shower");
				myscrollview.SendMessageUpwards("NextPage");
				progressBar.value = 0;
				progressBar.gameObject.SetActive(false);
				this.gameObject.SetActive(false);

			}
		}
	}
	public void deactiveLips()
	{
		lips.SetActive(false);
	}
}
