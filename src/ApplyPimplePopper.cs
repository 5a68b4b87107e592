using UnityEngine;

/// <summary>
/// Popper for five pimples. Each pop animates the bar by 0.2, and the fifth pop ends the task.
/// </summary>
public class ApplyPimplePopper : MonoBehaviour {

	int pimpleCount;
	bool finishPimple;
	public GameObject progressBar;
	public GameObject pimplePoperGesture;

	bool progressCheck;
	bool isPopperDone;
	
	float progressvalue1;
	float progressvalue2;
	float progressvalue3;
	float progressvalue4;
	float progressvalue5;
	
	bool isstarted;
	// Use this for initialization
	void Start () {
		progressCheck = false;
		isPopperDone = false;
		isstarted =false;
	}

	void Update()
	{
		if ((!isPopperDone) && (progressCheck)) {
			
			// The bar rises by 0.01 per frame until it is 0.2 above the value at the latest pop.
			// Five pops reach 1.0.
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

	public void OnPress()
	{
		pimplePoperGesture.gameObject.SetActive(false);
		this.transform.parent.gameObject.GetComponent<TweenRotation>().PlayForward();
		if(!isstarted)
		{ 
			progressBar.transform.parent.gameObject.SetActive(true);
			progressBar.GetComponent<UIProgressBar>().value =0;
			isstarted = true;
		}

	}
	public void OnParentRelease()
	{
		pimplePoperGesture.gameObject.SetActive(pimpleCount <5);
		this.transform.parent.gameObject.GetComponent<TweenRotation>().PlayReverse();
		// The gesture shows again only while pimples are left.
		if(pimpleCount <5)
		{
			pimplePoperGesture.SetActive(true);
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Pimple") {

			// The pimple is disabled and hidden at once, so it can be counted only once.
			other.gameObject.GetComponent<BoxCollider>().enabled =false;
			other.gameObject.SetActive(false);
			pimpleCount++;
			SoundManager.Instance.PlayPopperSound ();

			progressvalue1 = progressBar.gameObject.GetComponent<UIProgressBar>().value;
			progressCheck = true;


			// Once pimpleCount reaches 5, wrap-up is delayed by 1 s so the last bar animation and
			// pop sound can play first.
			if(pimpleCount >4)
			{
				pimplePoperGesture.gameObject.SetActive(false);
				Invoke("DeActive",1f);

			}
		}
	}

	void DeActive()
	{	
		progressBar.transform.parent.gameObject.SetActive(false);
		// Table items are enabled before the Mask is selected. The parent is hidden last, since
		// SendMessageUpwards needs an active object.
		SendMessageUpwards ("EnableMainTableItems","MaskAndShower1");
		SendMessageUpwards("EnableNextItem","Mask");
		EmitShineParticles.Instance.EmitTheParticles ();
		isPopperDone = true;
		this.transform.parent.gameObject.SetActive(false);
	}

}
