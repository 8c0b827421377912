/*
 * Keeps a flare drifting side to side. randomMove tweens x to a random value between -0.45 and
 * 0.45 over 6 seconds, and names itself as the completion callback, so the motion never stops. On
 * every tween update, setYpos lifts y along a sine curve of the distance from the centre.
 */
using System;
using UnityEngine;

[Serializable]
public class flareScript : MonoBehaviour
{
	public new void Start()
	{
		randomMove();
	}
	
	public new void randomMove()
	{
		float targetX = UnityEngine.Random.Range(-0.45f, 0.45f);
		Boo.Lang.Hash moveArgs = new Boo.Lang.Hash();
		moveArgs.Add("x", targetX);
		moveArgs.Add("time", 6f);
		moveArgs.Add("onComplete", "randomMove");
		moveArgs.Add("easeType", "easeInOutCubic");
		moveArgs.Add("onUpdate", "setYpos");
		moveArgs.Add("onUpdateTarget", ((Component)this).gameObject);
		iTween.MoveTo(((Component)this).gameObject, moveArgs);
	}
	
	public new void setYpos()
	{
		// The side is chosen from world x, while the height uses local x. The curve is steeper on
		// the right (0.24) than on the left (0.13). Example: local x 0.4 on the right gives 0.58 +
		// sin(0.096), about 0.676.
		if (((Component)this).transform.position.x > 0f)
		{
			float rightY = 0.58f + Mathf.Sin(Mathf.Abs(((Component)this).transform.localPosition.x) * 0.24f);
			Vector3 localPosition = ((Component)this).transform.localPosition;
			localPosition.y = rightY;
			((Component)this).transform.localPosition = localPosition;
			return;
		}
		float leftY = 0.58f + Mathf.Sin(Mathf.Abs(((Component)this).transform.localPosition.x) * 0.13f);
		Vector3 localPosition2 = ((Component)this).transform.localPosition;
		localPosition2.y = leftY;
		((Component)this).transform.localPosition = localPosition2;
	}
}
