/*
 * Runs the tweezer task for five hairs. A press tilts the parent and shows the progress bar;
 * touching a hair attaches it to the tweezers and brings the tray in, and touching the tray drops
 * the hair there. Half a second after a drop, the tray retreats and its hairs are hidden. Once all
 * five hair flags are set, the tool finishes and hands over to the next item, and Update animates
 * the bar after each drop.
 */
using UnityEngine;

public class ApplyPLucker : MonoBehaviour {

	public GameObject Gesture;
	public GameObject Hair1;
	public GameObject Hair2;
	public GameObject Hair3;
	public GameObject Hair4;
	public GameObject Hair5;
	
	/// <summary>
	/// Each flag is set when its hair is picked up, not when it reaches the tray.
	/// </summary>
	bool Hair1check;
	bool Hair2check;
	bool Hair3check;
	bool Hair4check;
	bool Hair5check;

	public GameObject tray;
	int strike;
	bool disabled;
	bool isstarted;

	public GameObject progressBar;
	
	/// <summary>
	/// Only progressvalue1 is read by Update; it holds the bar value at the latest pickup,
	/// whichever hair it was.
	/// </summary>
	float progressvalue1;
	float progressvalue2;
	float progressvalue3;
	float progressvalue4;
	float progressvalue5;
	bool isTweezerDone;
	/// <summary>
	/// Set on reaching the tray and cleared by Update once the bar has risen 0.2.
	/// </summary>
	bool progressCheck;
	public GameObject shadow;

	// Use this for initialization
	void Start ()
	{
		disabled =false;
		isstarted =false;
		isTweezerDone= false;
		progressCheck = false;
	}
	void Update()
	{
		if ((!isTweezerDone) && (progressCheck)) {

			// At 0.01 per frame the bar needs 20 frames to gain 0.2, so five drops fill it to 1.0.
			if(progressBar.GetComponent<UIProgressBar>().value <(progressvalue1+0.2f))
			{
				progressBar.GetComponent<UIProgressBar>().value = progressBar.GetComponent<UIProgressBar>().value +0.01f;
			}
			else
			{
				progressCheck = false;
			}
		}

	}
	public void OnParentPressed()
	{
		Gesture.SetActive(false);
		shadow.SetActive(false);
		this.transform.parent.gameObject.GetComponent<TweenRotation>().PlayForward();
		if(!isstarted)
		{ 
			isstarted =true;
			progressBar.transform.parent.gameObject.SetActive(true);
			progressBar.GetComponent<UIProgressBar>().value =0;
		}
	}
	public void OnParentReleased()
	{
		shadow.SetActive (true);
		this.transform.parent.gameObject.GetComponent<TweenRotation>().PlayReverse();
		if (!disabled) {
			// The gesture returns only while some hair is still unpicked and the task has not
			// finished.
			if(!(Hair1check&&Hair2check&&Hair3check&&Hair4check&&Hair5check))
			{
				Gesture.SetActive(true);
			}
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Hair1" || other.tag == "Hair2" || other.tag == "Hair3" || other.tag == "Hair4" || other.tag == "Hair5") {
			this.transform.parent.gameObject.GetComponent<TweenRotation>().PlayReverse();
			SoundManager.Instance.PlayTweazerSound();
			// Cancels a pending SendTrayBack from an earlier drop so the tray is not sent away
			// while a new hair is carried.
			CancelInvoke();
			tray.gameObject.GetComponent<TweenPosition>().PlayForward();

			progressvalue1 = progressBar.gameObject.GetComponent<UIProgressBar>().value;  

			transform.localEulerAngles = new Vector3(0,0,-7);
		
			// All hair colliders are turned off while a hair is held, so the tweezers cannot pick
			// up a second one. Those not plucked yet are turned back on when the hair is dropped at
			// the tray.
			Hair1.gameObject.GetComponent<BoxCollider>().enabled =false;
			Hair2.gameObject.GetComponent<BoxCollider>().enabled =false;
			Hair3.gameObject.GetComponent<BoxCollider>().enabled =false;
			Hair4.gameObject.GetComponent<BoxCollider>().enabled =false;
			Hair5.gameObject.GetComponent<BoxCollider>().enabled =false;

			// The hair becomes a child of the tweezers; the tag checks below read child 0, so they
			// assume the hair is this object's only child.
			other.transform.parent = this.transform;
			if(transform.GetChild(0).tag =="Hair1")
			{
				progressvalue1 = progressBar.gameObject.GetComponent<UIProgressBar>().value;   
				Hair1check =true;
			}
			else if(transform.GetChild(0).tag =="Hair2")
			{
				progressvalue2 = progressBar.gameObject.GetComponent<UIProgressBar>().value;   
				Hair2check =true;
			}
			else if(transform.GetChild(0).tag =="Hair3")
			{
				progressvalue3 = progressBar.gameObject.GetComponent<UIProgressBar>().value;   
				Hair3check =true;
			}
			else if(transform.GetChild(0).tag =="Hair4")
			{
				progressvalue4 = progressBar.gameObject.GetComponent<UIProgressBar>().value;   
				Hair4check =true;
			}
			else if(transform.GetChild(0).tag =="Hair5")
			{
				progressvalue5 = progressBar.gameObject.GetComponent<UIProgressBar>().value;   
				Hair5check =true;
			}

		}
		if (other.tag == "Tray") { 
		progressCheck = true;
			Vector3 pos = new Vector3(other.transform.position.x +0.21f,other.transform.position.y+0.05f , 0);
			// Without a carried hair, touching the tray only starts the bar animation.
			if(transform.childCount >0)
			{ 
				TweenPosition.Begin (transform.GetChild(0).gameObject, 0.3f , pos, true);

				// Re-enables only hairs whose flag is still false, so plucked ones cannot be
				// picked again.
				Hair1.gameObject.GetComponent<BoxCollider>().enabled =!Hair1check;
				Hair2.gameObject.GetComponent<BoxCollider>().enabled =!Hair2check;
				Hair3.gameObject.GetComponent<BoxCollider>().enabled =!Hair3check;
				Hair4.gameObject.GetComponent<BoxCollider>().enabled =!Hair4check;
				Hair5.gameObject.GetComponent<BoxCollider>().enabled =!Hair5check;

				// The hair's own collider is off before it is moved under the tray, so it will not
				// trigger the tweezers again.
				transform.GetChild(0).gameObject.GetComponent<BoxCollider>().enabled =false;
				transform.GetChild(0).parent = other.transform;
			
				transform.localEulerAngles = new Vector3(0,0,0);
				Invoke("SendTrayBack",0.5f);
			}
		}
	}
	void SendTrayBack()
	{
		this.transform.parent.gameObject.GetComponent<TweenRotation>().PlayForward();

		tray.gameObject.GetComponent<TweenPosition>().PlayReverse();
		if(tray.transform.childCount >0)
		{  
			// Hides every hair dropped on the tray so far, including those from earlier drops.
			for(int i=0;i<tray.transform.childCount;i++)
			{
				tray.transform.GetChild(i).gameObject.SetActive(false);
			}
		}
		// Flags are set at pickup, so this passes on the drop that follows the fifth pickup.
		if (Hair1check && Hair2check && Hair3check && Hair4check && Hair5check) {

			disabled = true;
			this.transform.parent.gameObject.GetComponent<BoxCollider>().enabled =false;
			this.transform.parent.gameObject.GetComponent<UIDragObject>().enabled =false;

			EmitShineParticles.Instance.EmitTheParticles ();
			progressBar.transform.parent.gameObject.SetActive(false);
			Gesture.SetActive(false);
			isTweezerDone = true;
			SendMessageUpwards ("EnableNextItem","PimplePopper");
			GameManager.Instance.isPluckerApplying = false;
			this.transform.parent.gameObject.SetActive(false);



		}
	}
}
