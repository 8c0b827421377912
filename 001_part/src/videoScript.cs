using System;
using UnityEngine;

/// <summary>
/// Plays the intro movie where no full-screen movie player exists (editor, desktop). The movie is
/// a blank placeholder.
/// </summary>
[Serializable]
public class videoScript : MonoBehaviour
{
	public string introMovie = "mainIntro_s.mp4";
	
	public void playMainIntro()
	{
		Debug.Log("intro: " + introMovie);
	}
}
