using UnityEngine;

/// <summary>
/// The game's debug log: writes to the console while DebugEnabledFlag is set.
/// </summary>
public class BririvanDebugScript
{
	public static bool DebugEnabledFlag;

	public static void Log(object message)
	{
		if (DebugEnabledFlag) Debug.Log(message);
	}

	public static void Log(object message, object value)
	{
		if (DebugEnabledFlag) Debug.Log(message + " " + value);
	}
}
