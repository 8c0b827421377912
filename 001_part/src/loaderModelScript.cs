/*
 * Spins this object about its local up axis at 30 degrees per second while running is true. hide
 * tweens the scale to zero over 0.6 seconds and then calls stopLoader to halt the spin. show
 * resets the scale to (1, 2, 1) and restarts the spin.
 */
using System;
[Serializable]
public class loaderModelScript : UnityEngine.MonoBehaviour
{
	private mainControl mainCon;
	private System.Boolean running;
	public loaderModelScript()
	{
		running = true;
	}
	
	public virtual void  Start()
	{
		mainCon = (UnityEngine.GameObject.Find("main").GetComponent("mainControl") as mainControl);
	}
	
	public virtual void  hide()
	{
		UnityEngine.GameObject hideTarget = gameObject;
		Boo.Lang.Hash iTweenArgs = new Boo.Lang.Hash();
		iTweenArgs.Add("time", 0.60F);
		iTweenArgs.Add("scale", UnityEngine.Vector3.zero);
		iTweenArgs.Add("easeType", "easeInExpo");
		iTweenArgs.Add("onComplete", "stopLoader");
		iTweenArgs.Add("onCompleteTarget", gameObject);
		iTween.ScaleTo(hideTarget, iTweenArgs);
	}
	
	public virtual void  show()
	{
		transform.localScale = new UnityEngine.Vector3(1, 2, 1);
		running = true;
	}
	
	public virtual void  stopLoader()
	{
		running = false;
	}
	
	public virtual void  Update()
	{
		if (running)
			transform.Rotate(UnityEngine.Vector3.up * UnityEngine.Time.deltaTime * 30, UnityEngine.Space.Self);
	}
	
	public virtual void  Main()
	{
	}
}
