using UnityEngine;

/// <summary>
/// A paged list: NextPage moves the list this sits on one page on.
/// </summary>
public class MyScrollView1 : MonoBehaviour
{
	public float pageWidth;

	public void NextPage()
	{
		transform.localPosition = new Vector3(transform.localPosition.x - pageWidth, transform.localPosition.y, transform.localPosition.z);
	}
}
