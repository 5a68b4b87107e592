// Stand-in for the Simple Android Notifications plug-in: there is no device here, so scheduling a notification
// prints one line.
using System;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
	public enum NotificationIcon
	{
		Bell
	}

	public static class NotificationManager
	{
		public static void SendWithAppIcon(TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon)
		{
			Console.WriteLine("Notification in " + delay + ": " + title + ": " + message);
		}
	}
}
