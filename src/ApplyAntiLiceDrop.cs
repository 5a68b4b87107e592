/*
 * Runs one treatment step by press and hold: while this object is held and overlaps an object
 * tagged AntiLice, each physics step raises that object's alpha and the progress bar by 0.005
 * each. Once that alpha passes 1, the loop sound stops, this object loses its collider and
 * picture, and the other object plays its TweenAlpha forward. Two seconds later LiceFalling drops
 * the lice, emits particles, shows the lips and sends Shampu to EnablewashingItem on this object
 * and its parents.
 */
using UnityEngine;

public class ApplyAntiLiceDrop : MonoBehaviour 
{	
    private bool pressed; // true if its pressed
    public GameObject[] lices;
    public GameObject lips;
    public GameObject guesture;
    public UIProgressBar progressBar;
	// Use this for initialization
	void Start ()
    {
        progressBar.value = 0;
        progressBar.gameObject.SetActive(true);
	}
	
    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            guesture.SetActive(false);
			SoundManager.Instance.PlayAntiLiceSound ();
            // Read by OnTriggerStay, so progress only advances between press and release.
            pressed = true;
        }
        else
        {
			SoundManager.Instance.StopInGameLoop ();
            pressed = false;
        }
    }
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "AntiLice" && pressed == true)
        {
            other.gameObject.GetComponent<UITexture>().alpha += 0.005f;
            progressBar.value += 0.005f;
            if (other.gameObject.GetComponent<UITexture>().alpha > 1)
            {
				SoundManager.Instance.StopInGameLoop ();
                // With the collider off no further trigger calls arrive, so this completion branch
                // runs once.
                gameObject.GetComponent<BoxCollider>().enabled = false;
                gameObject.GetComponent<UITexture>().mainTexture = null;
                other.gameObject.GetComponent<TweenAlpha>().PlayForward();
                Invoke("LiceFalling", 2f);
            }
        }        
    }

    public void LiceFalling()
    {
		for(int i = 0; i < lices.Length; i++)
		{
			lices[i].gameObject.GetComponent<Rigidbody>().useGravity = true;
		}
		EmitLiceKillingParticle.Instance.EmitTheParticles();
        SendMessageUpwards("EnablewashingItem", "Shampu");
        lips.SetActive(true);
        Invoke("deactiveLips", 2f);
        progressBar.value = 0;
        progressBar.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }

    public void deactiveLips()
    { 
        lips.SetActive(false); 
    }
}
