/*
 * Shows one news tile with a headline, body text and an optional downloaded picture.
 * displayTextOnly, displayTextAndPic and displayExternalLink switch between three layouts. setPic
 * is a coroutine that downloads the picture, and the static msLoadingPicFlag lets only one tile
 * download at a time across all instances. mainControl.msPicMemory keeps a running estimate of
 * picture memory, which is used to refuse further pictures on low-memory devices. Unless the tile
 * is deactivated, callHome sends mainCon the permalink and whether the link layout is active.
 */
using System;
using System.Collections.Generic;
[Serializable]
public class GUIteaserNewsScript : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	private static System.Boolean msLoadingPicFlag;
	
	private mainControl mainCon;
	private GUIgroupScript parentScript;
	[UnityEngine.HideInInspector]
	public System.Int32 ID;
	public System.String permaLink;
	private System.Boolean deactivated;
	private System.Boolean loadingPic;
	public UnityEngine.GameObject parentGroup;
	public UILabel headline;
	public UILabel body;
	public UIWidget pic;
	public UISlicedSprite bgBox;
	public UISlicedSprite linkBox;
	public UISlicedSprite bgBoxLink;
	public UILabel weiterLesenLabel;
	
	public GUIteaserNewsScript()
	{
	}
	
	static GUIteaserNewsScript()
	{
		msLoadingPicFlag = false;
	}
	
	public virtual void  Start()
	{
		mainCon = (UnityEngine.GameObject.Find("main").GetComponent("mainControl") as mainControl);
		parentScript = (parentGroup.GetComponent("GUIgroupScript") as GUIgroupScript);
	}
	
	public virtual void  OnDestroy()
	{
		// Cleared here if this tile holds it, so a tile destroyed mid-download does not block the
		// others forever.
		if (loadingPic)
			msLoadingPicFlag = false;
	}
	
	public virtual void  setID(System.Int32 val)
	{
		ID = val;
	}
	
	public virtual System.Int32 getID()
	{
		return ID;
	}
	
	public virtual void  setDeactivated(System.Boolean para)
	{
		deactivated = para;
	}
	
	public virtual System.Boolean getDeactivated()
	{
		return deactivated;
	}
	
	public virtual void  setHeadText(System.String tx)
	{
		headline.text = tx;
		System.Boolean sfcut = false;
		while (headline.relativeSize.x > 19.30F)
		{
			sfcut = true;
			System.String nhtext = tx.Substring(0, (int)(tx.Length - 1));
			tx = nhtext;
			headline.text = tx;
		}
		if (sfcut)
		{
			tx = (System.String)(tx + "...");
			headline.text = tx;
		}
	}
	
	public virtual void  setBodyText(System.String tx)
	{
		// Every occurrence of that word is replaced by a single space.
		if (tx.Contains("Weiterlesen"))
		{
			System.String pattern = "Weiterlesen";
			tx = tx.Replace(pattern, " ");
		}
		body.text = tx;
	}
	
	public virtual System.Collections.IEnumerator  setPic(System.String pc)
	{
		// The material is copied before waiting, so the texture assigned later changes only this
		// tile.
		pic.material = new UnityEngine.Material(pic.material);
		while (msLoadingPicFlag)
			yield return null;
		System.Int32 mem = (System.Int32)UnityEngine.SystemInfo.systemMemorySize;
		if (mem < 0)
			mem = (System.Int32)(mem + 4096);
		// On devices reporting under 350 after the 4096 correction, no further pictures load once
		// the estimate passes 20,000,000 bytes, and the copied material keeps its old texture.
		if (mem < 350 && mainControl.msPicMemory > 20000000)
			yield break;
		msLoadingPicFlag = loadingPic = true;
		// An empty URL still takes and releases the shared flag but downloads nothing.
		if (pc != (System.String)(string.Empty))
		{
			UnityEngine.WWW www = new UnityEngine.WWW(pc.Trim());
			while (true)
			{
				yield return www;
				if (www.error != (System.String)(null))
				{
					UnityEngine.Debug.Log((System.String)("err " + www.error));
					break;
				}
				if (www.isDone)
				{
					// After setting the texture, the picture object is switched off, marked
					// changed, and switched back on 0.01 seconds later.
					pic.material.mainTexture = www.textureNonReadable;
					pic.gameObject.active = false;
					pic.MarkAsChanged();
					yield return new UnityEngine.WaitForSeconds(0.01F);
					pic.gameObject.active = true;
					// Each side is rounded up to a power of two and the larger is used: a 300×200
					// picture gives 512, which adds 512×512×4 = 1,048,576.
					System.Int32 size = (System.Int32)UnityEngine.Mathf.Max(UnityEngine.Mathf.NextPowerOfTwo(pic.material.mainTexture.width), UnityEngine.Mathf.NextPowerOfTwo(pic.material.mainTexture.height));
					mainControl.msPicMemory = mainControl.msPicMemory + size * size * 4;
					break;
				}
			}
		}
		// Reached on success, on error and with an empty URL, releasing the flag for the next
		// waiting tile; the early yield break above returns before the flag is taken.
		msLoadingPicFlag = loadingPic = false;
	}
	
	public virtual void  setPermaLink(System.String lnk)
	{
		permaLink = lnk;
	}
	
	public virtual System.String getPermaLink()
	{
		return permaLink;
	}
	
	public virtual void  displayTextOnly()
	{
		pic.gameObject.active = false;
		body.enabled = true;
		body.lineWidth = 560;
		weiterLesenLabel.enabled = true;
		bgBox.enabled = true;
		bgBox.fillCenter = true;
		linkBox.enabled = false;
		bgBoxLink.enabled = false;
	}
	
	public virtual void  displayTextAndPic()
	{
		pic.gameObject.active = true;
		// Places the picture beside a body narrowed to 360; displayTextOnly hides the picture and
		// widens the body to 560.
		pic.transform.localPosition = new UnityEngine.Vector3(183, -28, 0);
		pic.transform.localScale = new UnityEngine.Vector3(192, 140, 1);
		weiterLesenLabel.enabled = true;
		body.enabled = true;
		body.lineWidth = 360;
		bgBox.enabled = true;
		bgBox.fillCenter = false;
		linkBox.enabled = false;
		bgBoxLink.enabled = false;
	}
	
	public virtual void  displayExternalLink()
	{
		linkBox.enabled = true;
		bgBox.fillCenter = true;
		pic.gameObject.active = true;
		pic.transform.localPosition = new UnityEngine.Vector3(-89, -47, 0);
		pic.transform.localScale = new UnityEngine.Vector3(320, 128, 1);
		body.enabled = false;
		weiterLesenLabel.enabled = false;
		bgBoxLink.enabled = true;
		bgBox.enabled = false;
	}
	
	public virtual void  hilite()
	{
		bgBox.color = new UnityEngine.Color(0.96F, 0.88F, 0.49F);
		pic.color = new UnityEngine.Color(0.96F, 0.88F, 0.49F);
		linkBox.color = new UnityEngine.Color(0.96F, 0.88F, 0.49F);
		bgBoxLink.color = new UnityEngine.Color(0.96F, 0.88F, 0.49F);
		Invoke("unHilite", 0.5F);
	}
	
	public virtual void  unHilite()
	{
		bgBox.color = UnityEngine.Color.white;
		pic.color = UnityEngine.Color.white;
		linkBox.color = UnityEngine.Color.white;
		bgBoxLink.color = UnityEngine.Color.white;
	}
	
	public virtual void  callHome()
	{
		if (!getDeactivated())
		{
			System.Int32 pid = (System.Int32)parentScript.getID();
			mainCon.SendMessage("teaserClicked", new UnityScript.Lang.Array(new System.Object[] { gameObject, (System.Object)pid, (System.Object)getID(), (System.Object)getPermaLink(), (System.Object)linkBox.enabled }));
		}
	}
	
	public virtual void  Main()
	{
	}
}
