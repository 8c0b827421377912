// Stand-in for the game download server, from which the kiosk downloads games as bundles. It serves
// from a local folder (Folder; the host sets it, else the environment variable GAME_SERVER_DIR).
// The folder's bundles.txt lists one bundle a line: scene name, version, crc, size in bytes.
// A bundle's content is a blank placeholder: that many zero bytes.
using System;
using System.IO;

public static class GameDownloadServer
{
	public static string Folder = Environment.GetEnvironmentVariable ("GAME_SERVER_DIR") ?? string.Empty;

	/// <summary>version, crc, size of the scene's bundle; null when the server has none.</summary>
	public static string[] GetBundleInfo (string scene)
	{
		string list = Path.Combine (Folder, "bundles.txt");
		if (!File.Exists (list))
			return null;
		foreach (string line in File.ReadAllLines (list)) {
			string[] parts = line.Split (new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 4 && parts [0] == scene)
				return new[] { parts [1], parts [2], parts [3] };
		}
		return null;
	}

	public static byte[] Read (string scene, long offset, int count)
	{
		long size = long.Parse (GetBundleInfo (scene) [2]);
		return new byte[Math.Max (0, Math.Min (count, size - offset))];
	}
}
