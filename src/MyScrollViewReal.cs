using UnityEngine;

/// <summary>
/// While enabled, a drag scrolls the grid this sits on sideways.
/// </summary>
public class MyScrollViewReal : MonoBehaviour
{
	void OnDrag(Vector2 delta)
	{
		if (enabled)
		{
			transform.localPosition = new Vector3(transform.localPosition.x + delta.x, transform.localPosition.y, transform.localPosition.z);
		}
	}
}
