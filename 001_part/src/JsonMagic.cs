using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Reads the content feed at feedUrl: a JSON list of flat records. A record with a videoPath is a
/// gallery video, every other record a news entry (id, type, title, excerpt, content, date,
/// imagePath, thumbPath, permaLink). A picture path may be relative to the feed's URL.
/// </summary>
[Serializable]
public class JsonMagic : MonoBehaviour
{
	public string feedUrl = string.Empty;
	
	[HideInInspector]
	public bool finished;
	[HideInInspector]
	public bool ErrorFlag;
	/// <summary>The feed read equals the copy stored by the read before.</summary>
	[HideInInspector]
	public bool NoChangesFlag;
	
	public List<News> newsList = new List<News>();
	public List<Videos> videoList = new List<Videos>();
	
	public IEnumerator read()
	{
		finished = false;
		ErrorFlag = false;
		NoChangesFlag = false;
		WWW www = new WWW(feedUrl);
		yield return www;
		PrirorioJsonMapper mapper = www.error == null ? new PrirorioJsonMapper(www.text) : null;
		if (mapper == null || !mapper.IsSuccessful) {
			Debug.Log("feed: " + (www.error ?? "no records"));
			ErrorFlag = true;
			finished = true;
			yield break;
		}
		NoChangesFlag = PlayerPrefs.GetString("jsonFeed") == www.text;
		PlayerPrefs.SetString("jsonFeed", www.text);
		
		newsList.Clear();
		videoList.Clear();
		for (int i = 0; i < mapper.Count; i++) {
			if (mapper.GetValue(i, "videoPath") != string.Empty) {
				Videos video = new Videos();
				video.title = mapper.GetValue(i, "title");
				video.thumbPath = mapper.GetValue(i, "thumbPath");
				video.videoPath = mapper.GetValue(i, "videoPath");
				videoList.Add(video);
				continue;
			}
			News news = new News();
			int.TryParse(mapper.GetValue(i, "id"), out news.id);
			news.type = mapper.GetValue(i, "type");
			news.title = mapper.GetValue(i, "title");
			news.excerpt = mapper.GetValue(i, "excerpt");
			news.content = mapper.GetValue(i, "content");
			DateTime.TryParse(mapper.GetValue(i, "date"), CultureInfo.InvariantCulture, DateTimeStyles.None, out news.date);
			news.imagePath = pictureUrl(mapper.GetValue(i, "imagePath"));
			if (news.imagePath == string.Empty)
				news.imagePath = null;
			news.thumbPath = pictureUrl(mapper.GetValue(i, "thumbPath"));
			news.permaLink = mapper.GetValue(i, "permaLink");
			newsList.Add(news);
		}
		finished = true;
	}
	
	private string pictureUrl(string path)
	{
		return path == string.Empty ? path : new Uri(new Uri(feedUrl), path).AbsoluteUri;
	}
}
