/*
 * Drives a drag-to-pluck minigame: the tweezer's parent is dragged, each of three brow pieces it
 * touches is picked up and carried to a tray, and a progress bar advances once per piece until all
 * three are done. OnParentPressed starts the session and OnTriggerEnter handles both picking up a
 * piece and dropping it on the tray. Update animates the bar, and SendTrayBack, invoked after each
 * drop, retracts the tray and finishes the step once all three flags are set.
 */
using UnityEngine;

public class ApplyTweezer : MonoBehaviour {

	public GameObject Gesture;
	Vector3 parentPosition;
	public GameObject dummyFOrParent;
	public GameObject UniBrow1;
	public GameObject UniBrow2;
	public GameObject UniBrow3;
	/// <summary>
	/// Set once a piece has been picked up and never cleared, so these flags count the pieces
	/// removed and decide both completion and which colliders come back on.
	/// </summary>
	bool UniBrow1check;
	bool UniBrow2check;
	bool UniBrow3check;
	public GameObject tray;
	int strike;
	/// <summary>
	/// Set when all pieces are done; it stops OnParentReleased from moving the parent or showing
	/// the hints again.
	/// </summary>
	bool disabled;
	
	public UITexture lips;
	public Texture disgustLips;
	public Texture normalLips;
	
	public UITexture[] Blink;
	public Texture OpenLidTexture;
	
	public GameObject leftEye;
	public GameObject eyeForTweezer;
	
	bool isstarted;
	public GameObject progressBar;
	public GameObject guestures;
	
	/// <summary>
	/// Bar value saved when a piece is grabbed; Update fills the bar up to this value plus 0.35.
	/// </summary>
	float progressvalue1;
	float progressvalue2;
	float progressvalue3;
	
	bool isTweezerDone;
	bool progressCheck;
	// Use this for initialization
	void Start () 
	{
		disabled = false;
		isstarted = false;
		isTweezerDone = false;
		
		progressCheck = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!isTweezerDone)
		{
			if(progressCheck)
			{
				// Fills by 0.01 per frame until the bar is 0.35 above the saved value, so a saved
				// 0.35 stops the bar at about 0.70 after roughly 35 frames.
				if(progressBar.GetComponent<UIProgressBar>().value < progressvalue1+0.35f)
				{
					progressBar.GetComponent<UIProgressBar>().value += 0.01f;
				}
				else
				{
					progressCheck = false;
				}
			}
		}
		
	}

	
	public void OnParentPressed()
	{
		guestures.SetActive(false);
		// Only the first press opens both eyelids, shows the bar and tells the shared GameManager
		// that plucking is under way; later presses only hide the hints.
		if(!isstarted)
		{
			Singleton<GameManager>.Instance.isPluckerApplying = true;
			
			Blink[0].mainTexture = OpenLidTexture;
			Blink[0].MakePixelPerfect();
			
			Blink[1].mainTexture = OpenLidTexture;
			Blink[1].MakePixelPerfect();
	
			isstarted = true;
			progressBar.transform.parent.gameObject.SetActive(true);
		
		}

	}
	
	public void OnParentReleased()
	{
		if(!disabled)
		{
			TweenPosition.Begin(transform.parent.gameObject,0.3f,dummyFOrParent.transform.position,true);
			// Hints come back only while at least one piece is still unplucked.
			if(!UniBrow1check || !UniBrow2check || !UniBrow3check)
			{
				guestures.SetActive(true);
			}
		}
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "UniBrow1" || other.tag == "UniBrow2"  || other.tag == "UniBrow3" )
		{
			Singleton<SoundManager>.Instance.PlayTweazerSound();
			// Drops any pending SendTrayBack or ChangeTheExpression, so timers from an earlier
			// drop do not fire while a new piece is held.
			CancelInvoke();
			tray.gameObject.GetComponent<TweenPosition>().PlayForward();
			progressvalue1 = progressBar.gameObject.GetComponent<UIProgressBar>().value;
			transform.localEulerAngles = new Vector3(0f,0f,-4f);
			// All three colliders go off, so no piece can trigger again until the tray drop turns
			// the unplucked ones back on.
			UniBrow1.gameObject.GetComponent<BoxCollider>().enabled = false;
			UniBrow2.gameObject.GetComponent<BoxCollider>().enabled = false;
			UniBrow3.gameObject.GetComponent<BoxCollider>().enabled = false;
			other.transform.parent= transform;
			lips.mainTexture = disgustLips;
			lips.MakePixelPerfect();
			leftEye.SetActive(false);
			eyeForTweezer.SetActive(true);
			Invoke("ChangeTheExpression",1f);
			// Child 0 is the piece just parented, as long as the tray drop has already moved any
			// earlier piece away.
			if(transform.GetChild(0).tag == "UniBrow1")
			{
				progressvalue1 = progressBar.gameObject.GetComponent<UIProgressBar>().value;
				UniBrow1check = true;
			}
			else if(transform.GetChild(0).tag == "UniBrow2")
			{
				progressvalue2 = progressBar.gameObject.GetComponent<UIProgressBar>().value;
				UniBrow2check = true;
			}
			else if(transform.GetChild(0).tag == "UniBrow3")
			{
				progressvalue3 = progressBar.gameObject.GetComponent<UIProgressBar>().value;
				UniBrow3check = true;
			}
		}
		if(other.tag == "Tray")
		{
			progressCheck = true;
			// The target sits 0.21 to the right of and 0.05 above the tray in world space,
			// flattened to z 0.
			Vector3 pos = new Vector3(other.transform.position.x + 0.21f,other.transform.position.y +0.05f,0f);
			if(transform.childCount>0)
			{
				TweenPosition.Begin(transform.GetChild(0).gameObject,0.3f,pos,true);
				// Only pieces not plucked yet can be picked up again.
				UniBrow1.gameObject.GetComponent<BoxCollider>().enabled = !UniBrow1check;
				UniBrow2.gameObject.GetComponent<BoxCollider>().enabled = !UniBrow2check;
				UniBrow3.gameObject.GetComponent<BoxCollider>().enabled = !UniBrow3check;
				transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
				transform.GetChild(0).parent= other.transform;
				transform.localEulerAngles = new Vector3(0f,0f,0f);
				// The delay lets the piece's 0.3 s tween finish before the tray slides back.
				Invoke("SendTrayBack",0.5f);
			}
			
			
		}
	}
	
	void SendTrayBack()
	{
		// Completion needs all three flags: it locks dragging, hides the bar and hints, stops
		// Update through isTweezerDone, and asks an ancestor's EnableNextItemFirstScene to move on
		// with "Wax".
		if(UniBrow1check && UniBrow2check && UniBrow3check)
		{
			disabled = true;
			transform.parent.gameObject.GetComponent<BoxCollider>().enabled = false;
			transform.parent.gameObject.GetComponent<UIDragObject>().enabled = false;
			TweenPosition.Begin(transform.parent.gameObject,0.3f,dummyFOrParent.transform.position,true);
			EmitShineParticles.Instance.EmitTheParticles ();
			progressBar.transform.parent.gameObject.SetActive(false);
			guestures.SetActive(false);
			isTweezerDone = true;
			SendMessageUpwards("EnableNextItemFirstScene","Wax");
			Singleton<GameManager>.Instance.isPluckerApplying = false;

		}
		// Runs on every call: the tray retracts and every piece parked on it is hidden.
		tray.gameObject.GetComponent<TweenPosition>().PlayReverse();
		if(tray.transform.childCount>0)
		{
			for(int q=0;q<tray.transform.childCount;q++)
			{
				tray.transform.GetChild(q).gameObject.SetActive(false);
			}
		}
	}
	
	void ChangeTheExpression()
	{
		// Undoes the grab expression one second after OnTriggerEnter scheduled this call.
		leftEye.SetActive(true);
		eyeForTweezer.SetActive(false);
		lips.mainTexture = normalLips;
	}
}
