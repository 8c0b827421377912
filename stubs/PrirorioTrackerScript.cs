// Stand-in for the tracking service (sessions and events of the app's usage statistics): a plain
// replacement that only logs what would be sent.
using UnityEngine;

public class PrirorioTrackerScript
{
	public static void StartSession()
	{
		Debug.Log("tracker: session started");
	}

	public static void LogEvent(string eventName, string category, string label)
	{
		Debug.Log("tracker: " + eventName + " " + category + " " + label);
	}
}
