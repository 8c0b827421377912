using UnityEngine;

/// <summary>
/// The reel mover on reel0Container to reel4Container: OnMoveReel slides the reel down to the given
/// local y at a steady speed, so a longer way lands later; when it stops the main control plays
/// the stop sound and counts the reel in reelsDone.
/// </summary>
public class bririvan_reelScript : MonoBehaviour
{
	// local units per second
	public float speed = 1360;

	private bririvan_mainControl mainCon;

	public virtual void Start()
	{
		mainCon = GameObject.Find("main").GetComponent("bririvan_mainControl") as bririvan_mainControl;
	}

	public virtual void OnMoveReel(float y)
	{
		float time = System.Math.Abs(transform.localPosition.y - y) / speed;
		iTween.MoveTo(gameObject, iTween.Hash("y", y, "time", time, "isLocal", true, "easeType", "linear", "onComplete", "reelStopped", "onCompleteTarget", gameObject));
	}

	public virtual void reelStopped()
	{
		mainCon.playReelStopSound();
		mainCon.reelsDone();
	}
}
