using System;

/// <summary>
/// One gallery entry of the content feed: the video opens at videoPath.
/// </summary>
[Serializable]
public class Videos
{
	public string title = string.Empty;
	public string thumbPath = string.Empty;
	public string videoPath = string.Empty;
}
