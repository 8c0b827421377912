using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The "MY TOP GAME" list: Sync reads it from gamesInfoUrl (a JSON list of flat records with name
/// and id) in the background; until then the list is empty.
/// </summary>
[Serializable]
public class KioskGamesInfoScript : MonoBehaviour
{
	public string gamesInfoUrl = string.Empty;
	public int textureSize = 128;
	
	private List<string> mGameNames = new List<string>();
	private List<string> mGameIds = new List<string>();
	
	public void Sync()
	{
		StopSync();
		StartCoroutine("syncGames");
	}
	
	public void StopSync()
	{
		StopCoroutine("syncGames");
	}
	
	public IEnumerator syncGames()
	{
		WWW www = new WWW(gamesInfoUrl);
		yield return www;
		if (www.error != null) {
			Debug.Log("games info: " + www.error);
			yield break;
		}
		PrirorioJsonMapper mapper = new PrirorioJsonMapper(www.text);
		mGameNames.Clear();
		mGameIds.Clear();
		for (int i = 0; i < mapper.Count; i++) {
			mGameNames.Add(mapper.GetValue(i, "name"));
			mGameIds.Add(mapper.GetValue(i, "id"));
		}
	}
	
	public int GetNrOfGames()
	{
		return mGameIds.Count;
	}
	
	public string GetGameName(int nr)
	{
		return mGameNames[nr];
	}
	
	public string GetGameId(int nr)
	{
		return mGameIds[nr];
	}
	
	/// <summary>
	/// A new texture on every call, since the caller destroys the one it gets; null for an id not
	/// in the list. The picture itself is a blank placeholder.
	/// </summary>
	public Texture2D GetGameTexture(string id)
	{
		if (!mGameIds.Contains(id))
			return null;
		return new Texture2D(textureSize, textureSize);
	}
}
