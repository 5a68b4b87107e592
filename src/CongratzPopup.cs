/*
 * Shows the item just unlocked, read from the InAppPurchases singleton, and caps tall images at
 * 290 pixels high while keeping their aspect. After five seconds it fades out, and it pops itself
 * one second later.
 */
using UnityEngine;

public class CongratzPopup : BasePanel {

	public UITexture imageHolder;
	public UILabel imageName;

	void Start () 
	{
		imageName.text = Singleton<InAppPurchases>.Instance.itemToUnlockText;
		imageHolder.mainTexture = Singleton<InAppPurchases>.Instance.itemToUnlockTexture;
		imageHolder.MakePixelPerfect ();
		// MakePixelPerfect first sizes the widget to the texture, so only textures taller than 290
		// are scaled down.
		if (Singleton<InAppPurchases>.Instance.itemToUnlockTexture.height > 290)
		{
			imageHolder.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
			imageHolder.height = 290;
		}

		Invoke ("HidePopup",5.0f);
	}

	void HidePopup()
	{
		gameObject.GetComponent<TweenAlpha>().PlayForward ();
		Invoke ("PopPanel",1.0f);
	}
	
	void PopPanel()
	{ GameNavigationController.Instance.PopMenu ();
	}
}
