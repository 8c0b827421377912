using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads a game's level, from its downloaded bundle when it has one, and remembers the level to
/// return to.
/// </summary>
public static class LevelLoaderScript
{
	public static string returnLevel = string.Empty;
	public static string bundleFile = string.Empty;
	
	public static void Load(string level, string returnLvl, string bundle, string version, uint crc, string crcFile, LoadSceneMode mode)
	{
		returnLevel = returnLvl;
		bundleFile = bundle;
		SceneManager.LoadScene(level, mode);
	}
}
