/*
 * Drives a lotion bottle that, once dragged onto an "AntiLice" target, locks in place and tips
 * over; it releases a drop one second later and disappears one second after that.
 */
using UnityEngine;

public class ApplyLicesLotion : MonoBehaviour {

	bool pressed;
	public GameObject AntiLiceDrop;
	public GameObject guesture;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	void OnPress(bool isPressed)
	{
		if (isPressed) {
			guesture.SetActive (false);
			pressed = true;
		} else {
			pressed =false;
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "AntiLice") {
			// Turning off the collider and drag stops the bottle from being moved or triggering
			// again while the pour plays.
			GetComponent<BoxCollider>().enabled =false;
			GetComponent<UIDragObject>().enabled =false;
			Vector3 pos = new Vector3(other.transform.position.x +0.15f,other.transform.position.y+0.3f , 0);
			TweenPosition.Begin (this.gameObject, 0.7f , pos, true);

			// Resetting first makes the tilt replay from its start each time.
			GetComponent<TweenRotation>().ResetToBeginning();
			GetComponent<TweenRotation>().PlayForward();
			Invoke("ChildOn", 1f);

		}
	}
	void ChildOn()
	{ 		
		SoundManager.Instance.PlayLotionDropSound();
		AntiLiceDrop.gameObject.SetActive(true);
		AntiLiceDrop.gameObject.GetComponent<TweenPosition>().PlayForward();
		AntiLiceDrop.gameObject.GetComponent<TweenScale>().PlayForward();
		Invoke("DisableBottle",1);
	}
	void DisableBottle()
	{
		this.gameObject.SetActive(false);
	}
}
