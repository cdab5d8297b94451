// Stand-in for the phone's local notifications: keeps each scheduled notification by its id and prints it.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class LocalNotification
{
	public static readonly Dictionary<int, TimeSpan> Scheduled = new Dictionary<int, TimeSpan>();

	public static void SendRepeatingNotification(int id, TimeSpan delay, TimeSpan timeout, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon)
	{
		Scheduled[id] = delay;
		Console.WriteLine($"notification {id}: {title}: {message}, in {delay:hh\\:mm}, every {timeout.TotalHours}h");
	}
}
