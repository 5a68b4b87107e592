using UnityEngine;

/// <summary>
/// Base of every panel: the state GameNavigationController shows it for, and whether it opens over the panel
/// below it.
/// </summary>
public class BasePanel : MonoBehaviour
{
	public GameNavigationController.GameState state;
	public bool isPopup;
}
