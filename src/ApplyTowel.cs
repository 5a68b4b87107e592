/*
 * Dries with a towel: while pressed over "WaterDrops", each physics step fades the drops and fills
 * the bar by 0.005. Near zero, it shows lips for two seconds, sends "Conditioner" as the next
 * washing item, advances the scroll view page and hides itself.
 */
using UnityEngine;

public class ApplyTowel : MonoBehaviour {
	bool pressed;
	public GameObject myscrollview;
	public GameObject lips;
	public GameObject guesture;
	public UIProgressBar progressBar;


	// Use this for initialization
	void Start () {
		
		progressBar.value = 0;
		progressBar.gameObject.SetActive(true);
	}

	void OnPress(bool isPressed)
	{
		if (isPressed) {
			SoundManager.Instance.PlayTowelSound();
			guesture.SetActive(false);
			pressed = true;
		} else {
			SoundManager.Instance.StopInGameLoop();
			pressed =false;
		}
	}
	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "WaterDrops" && pressed) { 
			other.gameObject.GetComponent<UITexture>().alpha = other.gameObject.GetComponent<UITexture>().alpha -0.005f;
			progressBar.value = progressBar.value +0.005f;
			// The threshold is 0.009 rather than 0, so opaque drops finish after 199 steps (1 -
			// 199 × 0.005 = 0.005).
			if (other.gameObject.GetComponent<UITexture>().alpha < 0.009f) {
				SoundManager.Instance.StopInGameLoop();
				EmitShineParticles.Instance.EmitTheParticles ();
				lips.SetActive(true);
				Invoke("deactiveLips",2f);
				SendMessageUpwards("EnablewashingItem", "Conditioner");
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
