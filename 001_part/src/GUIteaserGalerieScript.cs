/*
 * Runs one gallery teaser: it fits the headline, downloads a picture over HTTP, flashes a tint on
 * hilite and reports clicks with its video link. A static flag makes picture downloads in all
 * gallery teasers wait for one another. A shared byte count in mainControl can stop downloads on
 * low-memory devices.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class GUIteaserGalerieScript : MonoBehaviour
{
	/// <summary>
	/// True while any gallery teaser is downloading; loadingPic marks the teaser that set it.
	/// </summary>
	private static bool msLoadingPicFlag = false;

	private mainControl mainCon;
	private GUIgroupScript parentScript;
	
	[HideInInspector]public int ID;

	public GameObject parentGroup;

	public UILabel headline;

	public UIWidget pic;
	public UISlicedSprite bgBox;
	
	public string videoURL;
	
	private bool deactivated;
	private bool loadingPic;
	
	public virtual void  Start()
	{
        mainCon = (mainControl)GameObject.Find("main").GetComponent("mainControl");
        parentScript = (GUIgroupScript)parentGroup.GetComponent("GUIgroupScript");
	}
	
	/// <summary>
	/// Clears the shared flag if this box holds it, so a box destroyed mid-download does not block
	/// the others forever.
	/// </summary>
	public virtual void  OnDestroy()
	{
		if (loadingPic)
		{
			msLoadingPicFlag = false;
		}
	}
	
	public virtual void  setID( int val )
	{
        ID = val;
	}
	
	public virtual int getID()
	{
        return ID;
	}
	
	/// <summary>
	/// A deactivated teaser hides its background and ignores callHome.
	/// </summary>
	public virtual void  setDeactivated( bool para )
	{
        deactivated = para;
        bgBox.enabled = !para;
	}
	
	public virtual bool getDeactivated()
	{
        return deactivated;
	}
	
	/// <summary>
	/// Drops one trailing character at a time until the label's relative width is no more than
	/// 19.3, then appends "..." only if something was cut.
	/// </summary>
	public virtual void  setHeadText( string tx )
	{
        headline.text = tx;
        bool cut = false;
        while (headline.relativeSize.x > 19.3f)
        {
            cut = true;
            String tempString = tx.Substring(0, (tx.Length) - (1));
            tx = tempString;
            headline.text = tx;
        }
        if (cut)
        {
            tx = tx + "...";
            headline.text = tx;
        }
	}
	
	public virtual IEnumerator setPic( string pc )
	{
		String url = pc.Trim();
		
		// Only strings starting with "http" are fetched; anything else leaves the picture
		// unchanged.
		if (url.Length > 3 && url.Substring(0, 4) == "http")
		{
			// Copying the material lets this teaser's texture differ from others that shared it.
			pic.material = new Material(pic.material);
			
			while (msLoadingPicFlag)
			{
				yield return null;
			}
			
			// A negative reported memory size is shifted up by 4096; below 350 with more than
			// 20000000 counted bytes, the download is skipped.
			int mem = SystemInfo.systemMemorySize;
			if (mem < 0)
			{
				mem += 4096;
			}
			
			if (mem < 350 && mainControl.msPicMemory > 20000000)
			{
				yield break;
			}
			
			msLoadingPicFlag = loadingPic = true;

            WWW www = new WWW(url);

            for (; ; )
            {
				yield return www;
				
                if (www.error != null)
                {
                    break;
				}

                if (www.isDone)
                {
                    pic.material.mainTexture = www.textureNonReadable;
					pic.gameObject.active = false;
					pic.MarkAsChanged();
					yield return new WaitForSeconds(0.01f);
					pic.gameObject.active = true;
					
					// Memory is counted as a square power-of-two texture at four bytes per pixel:
					// 300 by 200 rounds to 512, adding 512 * 512 * 4 = 1048576 bytes.
					int size = Mathf.Max(Mathf.NextPowerOfTwo(pic.material.mainTexture.width), Mathf.NextPowerOfTwo(pic.material.mainTexture.height));
					mainControl.msPicMemory += size * size * 4;
					
					if (Debug.isDebugBuild)
					{
						Debug.Log(mainControl.msPicMemory.ToString() + " " + pic.material.mainTexture.width.ToString() + " " + pic.material.mainTexture.height.ToString());
					}
                    break;
                }
            }
			// Reached after an error or a finished load, this releases the shared flag for the
			// next waiting teaser.
			msLoadingPicFlag = loadingPic = false;
		}
	}
	
	public virtual void  setVideoLink( string url )
	{
		videoURL = url;
	}
	
	public virtual void  hilite()
	{
        bgBox.color = new Color((float)0.96, (float)0.88, (float)0.49);
        pic.color = new Color((float)0.96, (float)0.88, (float)0.49);
        Invoke("unHilite", 0.5f);
	}
	
	public virtual void  unHilite()
	{
        bgBox.color = Color.white;
        pic.color = Color.white;
	}
	
	/// <summary>
	/// Sends this object, the parent group's ID, this teaser's ID and the video URL, unless the
	/// teaser is deactivated.
	/// </summary>
	public virtual void  callHome()
	{
        if (!getDeactivated())
        {
            int parentID = parentScript.getID();

            mainCon.SendMessage("teaserClicked", new Array(new object[] { gameObject, parentID, getID(), videoURL }));
        }
	}
	
	public virtual void Main()
	{
	}
}
