/// <summary>
/// The game's sounds by name: one AudioSource per clip of Clips, keyed by the clip's name.
/// MasterVolume is the volume a sound starts with.
/// </summary>
public class BririvanSoundsScript : UnityEngine.MonoBehaviour {

  // public members //

  public UnityEngine.AudioClip[] Clips;

  public static float MasterVolume = 1.0f;


  // public member functions //

  public static void Play(string soundName) {

    Play(soundName, false);
  }
  public static void Play(string soundName, bool loopFlag) {

    UnityEngine.AudioSource source = msSingleton.mSources[soundName];
    source.loop = loopFlag;
    source.volume = MasterVolume;
    source.Play();
  }

  public static void Stop(string soundName) {

    msSingleton.mSources[soundName].Stop();
  }
  /// <summary>
  /// Lowers the volume to 0 over fadeTime seconds, then stops the sound.
  /// </summary>
  public static void Stop(string soundName, float fadeTime) {

    msSingleton.StartCoroutine(msSingleton.FadeOutCoR(msSingleton.mSources[soundName], fadeTime));
  }

  public static bool IsPlaying(string soundName) {

    return msSingleton.mSources[soundName].isPlaying;
  }


  // member functions //

  private void Awake() {

    msSingleton = this;
    foreach (UnityEngine.AudioClip clip in Clips) {
      UnityEngine.AudioSource source = gameObject.AddComponent<UnityEngine.AudioSource>();
      source.clip = clip;
      mSources.Add(clip.name, source);
    }
  }

  private System.Collections.IEnumerator FadeOutCoR(UnityEngine.AudioSource source, float fadeTime) {

    float start_volume = source.volume;
    for (float t = 0; t < fadeTime; t += UnityEngine.Time.deltaTime) {
      source.volume = start_volume * (1 - t / fadeTime);
      yield return null;
    }
    source.Stop();
  }


  // member variables //

  static private BririvanSoundsScript msSingleton;

  private System.Collections.Generic.Dictionary<string, UnityEngine.AudioSource> mSources =
    new System.Collections.Generic.Dictionary<string, UnityEngine.AudioSource>();
}
