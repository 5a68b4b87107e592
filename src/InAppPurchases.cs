using UnityEngine;

/// <summary>
/// The locked item a player tapped, with the label and picture the unlock screens show for it.
/// </summary>
public class InAppPurchases : Singleton<InAppPurchases>
{
	public BaseItem itemToUnlock;
	public string itemToUnlockText;
	public Texture itemToUnlockTexture;
}
