// Stand-in for the native share plug-in: there is no device share sheet here, so a share request prints one line.
using System;
using UnityEngine;

public class NativeShareTest : MonoBehaviour
{
	public void OnShare()
	{
		Console.WriteLine("Share: screenshot of the final screen");
	}
}
