// Stand-in for the push notification service: the "Pushwoosh" object's Register(bool) only
// records whether the device is registered for pushes.
using UnityEngine;

public class Pushwoosh : MonoBehaviour
{
	public bool registered = true;

	public void Register (bool on)
	{
		registered = on;
		Debug.Log ("push: " + (on ? "registered" : "unregistered"));
	}
}
