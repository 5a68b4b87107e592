// Stand-in for the Google Analytics plug-in's components. Nothing is sent anywhere: while the scene's GoogleAnalytics
// component is on, each hit prints one line; while it is off, a hit is dropped.
using System;
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static void LogScreenView(string screen)
	{
		Send("screen view " + screen);
	}

	public static void LogEvent(string category, string action, string label, long value)
	{
		Send("event " + category + ", " + action + ", " + label + ", " + value);
	}

	static void Send(string hit)
	{
		GoogleAnalytics tracker = FindObjectOfType<GoogleAnalytics>();
		if (tracker && tracker.enabled)
			Console.WriteLine("Analytics: " + hit);
	}
}

public class GoogleAnalyticsV4 : MonoBehaviour
{
}
