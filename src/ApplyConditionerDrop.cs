/*
 * Runs a press-and-hold loop against an object tagged DummyConditioner: while held and
 * overlapping, each physics step raises that object's alpha and the progress bar by 0.005. Once
 * the alpha passes 1, the sound stops, this object's collider and texture are dropped and the
 * other object's TweenAlpha plays forward. One second later Deactivate emits shine particles,
 * shows the lips for two seconds, sends Dryer to EnablewashingItem on this object and its parents,
 * and hides the bar and itself.
 */
using UnityEngine;

public class ApplyConditionerDrop : MonoBehaviour 
{	
    private bool pressed; // true if its pressed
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
			SoundManager.Instance.PlayShampuSound ();
            guesture.SetActive(false);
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
        if (other.gameObject.tag == "DummyConditioner" && pressed == true)
        {
            other.gameObject.GetComponent<UITexture>().alpha += 0.005f;
            progressBar.value += 0.005f;
            if (other.gameObject.GetComponent<UITexture>().alpha > 1)
            {
				SoundManager.Instance.StopInGameLoop ();
                // With the collider off, trigger calls stop, so the completion branch cannot run
                // twice.
                gameObject.GetComponent<BoxCollider>().enabled = false;
                gameObject.GetComponent<UITexture>().mainTexture = null;
                other.gameObject.GetComponent<TweenAlpha>().PlayForward();
                // The one-second delay leaves time for the alpha tween before this object is
                // hidden.
                Invoke("Deactivate", 1f);
            }
        }        
    }

    public void Deactivate()
    {
        EmitShineParticles.Instance.EmitTheParticles();
        lips.SetActive(true);
        Invoke("deactiveLips", 2f);
        SendMessageUpwards("EnablewashingItem", "Dryer");
        progressBar.value = 0;
        progressBar.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }

    public void deactiveLips()
    { 
        lips.SetActive(false); 
    }
}
