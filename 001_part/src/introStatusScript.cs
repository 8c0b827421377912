/*
 * Holds one static flag shared by every instance; it stays true until setIntroFlag changes it, and
 * getIntroFlag reads it back.
 */
using System;
[Serializable]
public class introStatusScript : UnityEngine.MonoBehaviour
{
	public introStatusScript()
	{
	}
	[System.NonSerialized]
	private static System.Boolean showIntro = true;
	
	public static void  setIntroFlag(System.Boolean para)
	{
		showIntro = para;
	}
	
	public static System.Boolean getIntroFlag()
	{
		return showIntro;
	}
	
	public virtual void  Main()
	{
	}
}
