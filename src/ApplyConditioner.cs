/*
 * Snaps a dragged bottle onto the object tagged DummyConditioner and plays its pouring sequence on
 * timers. On contact it locks dragging and tweens and tilts into place; one second later it
 * releases the drop with a sound, and one second after that it hides itself.
 */
using UnityEngine;

public class ApplyConditioner : MonoBehaviour {
	
    private bool pressed; // true if its pressed
	public GameObject conditionerDrop;
    public GameObject guesture;

	// Use this for initialization
	void Start () {
    
	}                                 
	
	void OnPress (bool isPressed) 
    {
        if (isPressed)
        {
            guesture.SetActive(false);
            pressed = true;
        }
        else
        {
            pressed = false;
        }
	}

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "DummyConditioner")
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<UIDragObject>().enabled = false;
            // The bottle comes to rest 0.2 right of and 0.5 above the target, with z forced to 0;
            // a target at (1.0, -0.3) gives (1.2, 0.2, 0).
            Vector3 targetpoint = new Vector3(other.transform.position.x + 0.2f, other.transform.position.y + 0.5f, 0);
            TweenPosition.Begin(gameObject, 0.7f, targetpoint, true);
            // Rewinding first makes the tilt start from its opening pose.
            gameObject.GetComponent<TweenRotation>().ResetToBeginning();
            gameObject.GetComponent<TweenRotation>().PlayForward();
            Invoke("ChildOn", 1f);
        }
    }

    void ChildOn()
    {
		SoundManager.Instance.PlayLotionDropSound ();
        conditionerDrop.gameObject.SetActive(true);
        conditionerDrop.gameObject.GetComponent<TweenPosition>().PlayForward();
        conditionerDrop.gameObject.GetComponent<TweenScale>().PlayForward();
        conditionerDrop.gameObject.GetComponent<TweenRotation>().PlayForward();
        Invoke("DisableBottle", 1f);
    }

    void DisableBottle()
    {
        gameObject.SetActive(false);
    }
}
