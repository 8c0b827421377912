using System;

/// <summary>
/// One entry of the content feed, or an information page built by mainControl. type is "normal"
/// (opens the detail view) or "external" (opens permaLink); imagePath is null without a picture.
/// </summary>
[Serializable]
public class News
{
	public int id;
	public string type = "normal";
	public string title = string.Empty;
	public string excerpt = string.Empty;
	public string content = string.Empty;
	public DateTime date;
	public string imagePath;
	public string thumbPath = string.Empty;
	public string permaLink = string.Empty;
}
