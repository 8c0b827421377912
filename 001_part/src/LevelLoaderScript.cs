using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads a game's level (the kiosk passes its return level and the level's downloaded bundle).
/// </summary>
public static class LevelLoaderScript
{
	public static void Load(string level, string returnLvl, string bundle, string version, uint crc, string crcFile, LoadSceneMode mode)
	{
		SceneManager.LoadScene(level, mode);
	}
}
