/*
 * Shows one game-info tile in a scrolling group and loads its picture lazily. setPic gives the
 * renderer its own copy of DefaultMaterial and records the picture name. LateUpdate then calls
 * loadPic while the tile is near the view, and loadPic fetches the texture through mainCon's
 * GamesInfoScript. When the tile scrolls far away, its texture is destroyed and the default
 * texture is shown again; OnDestroy releases the copied material. Awake must run first.
 */
using System;
[Serializable]
public class GUIteaserGamesInfoScript : UnityEngine.MonoBehaviour
{
	private mainControl mainCon;
	private GUIgroupScript parentScript;
	[UnityEngine.HideInInspector]
	public System.Int32 ID;
	public UnityEngine.GameObject parentGroup;
	public UILabel headline;
	public UIWidget bgBox;
	public UnityEngine.Material DefaultMaterial;
	public UnityEngine.Renderer DynPicRenderer;
	public UnityEngine.GameObject ClippingPanel;
	private System.String mPictureName;
	private System.Boolean mLoadPictureFlag;
	private UnityEngine.Material mMaterial;
	public GUIteaserGamesInfoScript()
	{
		mPictureName = string.Empty;
	}
	
	public virtual void  Awake()
	{
		mainCon = (UnityEngine.GameObject.Find("main").GetComponent("mainControl") as mainControl);
		parentScript = (parentGroup.GetComponent("GUIgroupScript") as GUIgroupScript);
	}
	
	public virtual void  setID(System.Int32 val)
	{
		ID = val;
	}
	
	public virtual System.Int32 getID()
	{
		return ID;
	}
	
	public virtual void  setHeadText(System.String tx)
	{
		headline.text = tx;
		System.Boolean sfcut = false;
		// Removes one trailing character per pass until the label's relative width is at most
		// 19.30, then appends an ellipsis without checking the width again.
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
	
	public virtual void  setPic(System.String pc)
	{
		DynPicRenderer.sharedMaterial = new UnityEngine.Material(DefaultMaterial);
		ClippingPanel.SendMessage("ApplyMaterials", DynPicRenderer);
		mMaterial = DynPicRenderer.sharedMaterial;
		mLoadPictureFlag = true;
		mPictureName = pc;
	}
	
	public virtual void  loadPic()
	{
		// The flag is cleared only once a texture arrives, so a null result makes the next
		// LateUpdate try again.
		if (mPictureName.Length > 0 && mLoadPictureFlag)
		{
			UnityEngine.Texture2D texture = mainCon.GamesInfoScript.GetGameTexture(mPictureName);
			if (texture != null)
			{
				DestroyTexture();
				if (mMaterial != null)
					mMaterial.mainTexture = texture;
				mLoadPictureFlag = false;
			}
		}
	}
	
	public virtual void  LateUpdate()
	{
		// This is the tile's offset within the scroll view: a scroll y of 300 and a tile y of -900
		// give -600. That lies outside the ±500 band, so the texture is unloaded and the flag is
		// set to reload it when the tile returns.
		System.Single tmpY = parentScript.scrollGroup.transform.localPosition.y + transform.localPosition.y;
		if (!(tmpY <= -500) && !(tmpY >= 500))
		{
			loadPic();
		}
		else
		{
			DestroyTexture();
			if (mMaterial != null)
				mMaterial.mainTexture = DefaultMaterial.mainTexture;
			mLoadPictureFlag = true;
		}
	}
	
	public virtual void  DestroyTexture()
	{
		// Only a texture this tile loaded is destroyed; DefaultMaterial and its texture are left
		// alone.
		if (mMaterial != null && mMaterial != DefaultMaterial && mMaterial.mainTexture != null && mMaterial.mainTexture != DefaultMaterial.mainTexture)
		{
			UnityEngine.MonoBehaviour.DestroyImmediate(mMaterial.mainTexture);
			mMaterial.mainTexture = null;
		}
	}
	
	public virtual void  DestroyMaterial()
	{
		if (mMaterial != null && mMaterial != DefaultMaterial)
		{
			if (mMaterial.mainTexture != null && mMaterial.mainTexture != DefaultMaterial.mainTexture)
				UnityEngine.MonoBehaviour.DestroyImmediate(mMaterial.mainTexture);
			UnityEngine.MonoBehaviour.DestroyImmediate(mMaterial);
			mMaterial = null;
		}
	}
	
	public virtual void  OnDestroy()
	{
		DestroyMaterial();
	}
	
	public virtual void  hilite()
	{
		bgBox.color = new UnityEngine.Color(0.96F, 0.88F, 0.49F);
		DynPicRenderer.sharedMaterial.color = new UnityEngine.Color(0.96F, 0.88F, 0.49F);
		Invoke("unHilite", 0.5F);
	}
	
	public virtual void  unHilite()
	{
		bgBox.color = UnityEngine.Color.white;
		DynPicRenderer.sharedMaterial.color = UnityEngine.Color.white;
	}
	
	public virtual void  callHome()
	{
		System.Int32 pid = (System.Int32)parentScript.getID();
		mainCon.SendMessage("teaserClicked", new UnityScript.Lang.Array(new System.Object[] { gameObject, (System.Object)pid, (System.Object)getID() }));
	}
	
	public virtual void  Main()
	{
	}
}
