/*
 * Handles a shampoo bottle that, when dragged onto "Suds", locks and moves above the target over
 * 0.7 seconds, then tilts and emits lotion particles. 2.5 seconds later it stops the sound and
 * particles, shows the sponge and hides itself.
 */
using UnityEngine;

public class ApplyShampu : MonoBehaviour {

	public GameObject shampuSpongue;
	public ParticleEmitter LotionParticles;
	public GameObject guesture;
	
	bool pressed;

	// Use this for initialization
	void Start () {
	
	}

	void OnPress(bool isPressed)
	{
		if (isPressed) {
			guesture.SetActive (false);
			pressed = true;
		}
		else {
			pressed =false;
		}
	}
	void OnTriggerEnter(Collider other)
	{ 
		if(other.gameObject.tag =="Suds")
		{
			// With its collider and drag off, the bottle cannot re-enter the trigger, so the pour
			// starts only once.
			GetComponent<BoxCollider>().enabled =false;
			GetComponent<UIDragObject>().enabled =false;	
			Vector3 pos = new Vector3(other.transform.position.x +0.15f,other.transform.position.y+0.3f , 0);
			TweenPosition.Begin (this.gameObject, 0.7f , pos, true);

			GetComponent<TweenRotation>().ResetToBeginning();
			GetComponent<TweenRotation>().PlayForward();
			LotionParticles.emit =true;
			SoundManager.Instance.PlayDropSound();
			Invoke("Activespongue",2.5f);		
		}
	}
	void Activespongue()
	{
		SoundManager.Instance.StopInGameLoop();
		shampuSpongue.SetActive(true);
		LotionParticles.emit =false;
		this.gameObject.SetActive(false);
	}
}
