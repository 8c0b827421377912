using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The games the kiosk downloads: a game is present when it is built into the app (the download
/// server has no bundle for it) or when its bundle and crc file are stored in storageFolder. Load
/// downloads them a chunk per frame.
/// </summary>
[Serializable]
public class AssetBundleLoaderManagerScript : MonoBehaviour
{
	public static string storageFolder = Path.Combine(Application.persistentDataPath, "bundles");
	public static int bytesPerFrame = 1 << 16;
	
	private static AssetBundleLoaderManagerScript msLoader;
	private string mScene;
	private long mLoaded;
	private long mSize;
	
	public static string GetBundleFile(string scene)
	{
		return Path.Combine(storageFolder, scene + ".unity3d");
	}
	
	public static string GetBundleCrcFile(string scene)
	{
		return Path.Combine(storageFolder, scene + ".crc");
	}
	
	public static bool IsBundle(string scene)
	{
		return GameDownloadServer.GetBundleInfo(scene) != null || IsBundleFileExistent(scene);
	}
	
	public static bool IsBundleFileExistent(string scene)
	{
		return File.Exists(GetBundleFile(scene));
	}
	
	public static bool IsLoading(string scene)
	{
		return msLoader != null && msLoader.mScene == scene;
	}
	
	public static bool IsBundleLoadedOrInApp(string scene)
	{
		return !IsBundle(scene) || (IsBundleFileExistent(scene) && !IsLoading(scene));
	}
	
	public static long GetBundleSize(string scene)
	{
		string[] info = GameDownloadServer.GetBundleInfo(scene);
		return info == null ? 0 : long.Parse(info[2]);
	}
	
	public static string GetVersion(string scene)
	{
		string[] info = GameDownloadServer.GetBundleInfo(scene);
		return info == null ? string.Empty : info[0];
	}
	
	public static uint Crc(string scene)
	{
		return File.Exists(GetBundleCrcFile(scene)) ? uint.Parse(File.ReadAllText(GetBundleCrcFile(scene))) : 0;
	}
	
	public static float LoadingProgress(string scene)
	{
		if (!IsLoading(scene) || msLoader.mSize == 0)
			return 0;
		return (float)msLoader.mLoaded / msLoader.mSize;
	}
	
	/// <summary>
	/// Starts the download of the scene's bundle; false when the server has none or another
	/// download runs.
	/// </summary>
	public static bool Load(string scene)
	{
		if (msLoader != null || GameDownloadServer.GetBundleInfo(scene) == null)
			return false;
		Directory.CreateDirectory(storageFolder);
		File.Delete(GetBundleFile(scene) + ".part");
		msLoader = new GameObject("AssetBundleLoader").AddComponent<AssetBundleLoaderManagerScript>();
		msLoader.mScene = scene;
		msLoader.mSize = GetBundleSize(scene);
		return true;
	}
	
	public static void AbortLoading(string scene)
	{
		if (!IsLoading(scene))
			return;
		Destroy(msLoader.gameObject);
		msLoader = null;
		File.Delete(GetBundleFile(scene) + ".part");
	}
	
	public static void DeleteFiles(string scene)
	{
		File.Delete(GetBundleFile(scene));
		File.Delete(GetBundleCrcFile(scene));
	}
	
	public void Update()
	{
		string part = GetBundleFile(mScene) + ".part";
		using (FileStream file = new FileStream(part, FileMode.Append)) {
			byte[] chunk = GameDownloadServer.Read(mScene, mLoaded, bytesPerFrame);
			file.Write(chunk, 0, chunk.Length);
			mLoaded += chunk.Length;
		}
		if (mLoaded < mSize)
			return;
		File.Move(part, GetBundleFile(mScene), true);
		File.WriteAllText(GetBundleCrcFile(mScene), GameDownloadServer.GetBundleInfo(mScene)[1]);
		msLoader = null;
		Destroy(gameObject);
	}
	
	public void OnDestroy()
	{
		if (msLoader == this)
			msLoader = null;
	}
}
