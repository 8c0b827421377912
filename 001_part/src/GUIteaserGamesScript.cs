/*
 * Drives one game tile in the store list, turning its purchase state and download state into the
 * badges it shows. initializeStoreItem stores the item id and whether a purchase is still needed.
 * setPic and setRequires512MB set the picture and the starting badges. Update keeps the buy, busy,
 * loading-bar, loading-text and delete-text overlays in step with the store and loader managers
 * while the tile is near the view. callHome reports a click to mainCon unless the low-memory badge
 * is showing, and a long press asks mainCon to delete a downloaded game.
 */
using System;
[Serializable]
public class GUIteaserGamesScript : UnityEngine.MonoBehaviour
{
	
	private mainControl mainCon;
	private GUIgroupScript parentScript;
	private System.Boolean mBuyFlag;
	private System.String mNonConsumableItemId;
	private System.String mSceneName;
	private System.Boolean mFirstUpdateFlag;
	[UnityEngine.HideInInspector]
	public System.Int32 ID;
	public UnityEngine.GameObject parentGroup;
	public UILabel headline;
	public UIWidget pic;
	public UIWidget requires512MBPic;
	public UIWidget buyPic;
	public UIWidget busyPic;
	public UIWidget bgBox;
	public UIWidget loadPic;
	public UILabel loadingText;
	public UILabel deleteGameText;
	
	public GUIteaserGamesScript()
	{
		mBuyFlag = true;
		mNonConsumableItemId = string.Empty;
		mSceneName = string.Empty;
		mFirstUpdateFlag = true;
	}
	
	public virtual void  Start()
	{
		mainCon = (UnityEngine.GameObject.Find("main").GetComponent("mainControl") as mainControl);
		parentScript = (parentGroup.GetComponent("GUIgroupScript") as GUIgroupScript);
	}
	
	public virtual void  Update()
	{
		System.Single tmpY = parentScript.scrollGroup.localPosition.y + transform.localPosition.y;
		// Checks are skipped for tiles outside the ±350 band. The exception is mFirstUpdateFlag,
		// which forces one pass on the first frame so that off-screen tiles also start with
		// correct badges.
		if (!(tmpY <= -350) && tmpY < 350 || mFirstUpdateFlag)
		{
			mFirstUpdateFlag = false;
			if (Js2Cs.BoolInvoke("SoomlaManagerScript", "IsItemPurchased", new System.Object[] { mNonConsumableItemId }))
			{
				mBuyFlag = false;
				buyPic.gameObject.SetActive(false);
			}
			// With an empty item id, the busy badge keeps whatever state it was given elsewhere.
			if (mNonConsumableItemId != (System.String)(string.Empty))
				busyPic.gameObject.SetActive(Js2Cs.StringInvoke("SoomlaManagerScript", "PurchaseStartedItemId", new System.Object[0]) == mNonConsumableItemId);
			// The bar shows only for a game that needs no purchase, is not mid-purchase, is not
			// blocked by the memory badge and is not yet available locally.
			loadPic.gameObject.SetActive(!mBuyFlag && !busyPic.gameObject.activeSelf && !requires512MBPic.gameObject.activeSelf && !Js2Cs.BoolInvoke("AssetBundleLoaderManagerScript", "IsBundleLoadedOrInApp", new System.Object[] { getSceneName() }));
			UnityEngine.Vector3 tmp = loadPic.transform.localScale;
			// The bar width shrinks as loading progresses: at progress 0.25 it is 320 × 0.75 =
			// 240.
			tmp.x = (System.Single)(320 * (1 - Js2Cs.FloatInvoke("AssetBundleLoaderManagerScript", "LoadingProgress", new System.Object[] { getSceneName() })));
			loadPic.transform.localScale = tmp;
			loadingText.gameObject.SetActive(Js2Cs.BoolInvoke("AssetBundleLoaderManagerScript", "IsLoading", new System.Object[] { getSceneName() }));
			deleteGameText.gameObject.SetActive(Js2Cs.BoolInvoke("AssetBundleLoaderManagerScript", "IsBundleLoadedOrInApp", new System.Object[] { getSceneName() }) && Js2Cs.BoolInvoke("AssetBundleLoaderManagerScript", "IsBundle", new System.Object[] { getSceneName() }));
		}
	}
	
	public virtual void  setID(System.Int32 val)
	{
		ID = val;
	}
	
	public virtual System.Int32 getID()
	{
		return ID;
	}
	
	public virtual void  setSceneName(System.String val)
	{
		mSceneName = val;
	}
	
	public virtual System.String getSceneName()
	{
		return mSceneName;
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
	
	public virtual void  setPic(System.String pc)
	{
		pic.material = new UnityEngine.Material(pic.material);
		pic.material.mainTexture = (UnityEngine.Resources.Load("kiosk/" + pc.Trim()) as UnityEngine.Texture);
		requires512MBPic.gameObject.SetActive(false);
		busyPic.gameObject.SetActive(false);
		buyPic.gameObject.SetActive(true);
	}
	
	public virtual void  setRequires512MB()
	{
		requires512MBPic.material = new UnityEngine.Material(requires512MBPic.material);
		// A negative reported size gets 4096 added, so -3800 becomes 296. Below 350, the
		// low-memory badge shows and the buy badge is hidden.
		System.Int32 mem = (System.Int32)UnityEngine.SystemInfo.systemMemorySize;
		if (mem < 0)
			mem = (System.Int32)(mem + 4096);
		requires512MBPic.gameObject.SetActive(mem < 350);
		if (requires512MBPic.gameObject.activeSelf)
			buyPic.gameObject.SetActive(false);
	}
	
	public virtual void  initializeStoreItem(System.String nonConsumableItemId)
	{
		mBuyFlag = true;
		mNonConsumableItemId = nonConsumableItemId;
		// The id freeGame, or an id for which NonConsumableItemExists returns true, needs no
		// purchase. The flag is cleared, so IsReadyToPlay returns true.
		if (nonConsumableItemId == "freeGame" || Js2Cs.BoolInvoke("SoomlaManagerScript", "NonConsumableItemExists", new System.Object[] { mNonConsumableItemId }))
		{
			mBuyFlag = false;
			buyPic.gameObject.SetActive(false);
		}
	}
	
	public virtual void  buyStoreItem()
	{
		// The busy badge shows only if a purchase is still needed and BuyItem returns true. Update
		// hides it again once PurchaseStartedItemId no longer matches.
		if (mBuyFlag && Js2Cs.BoolInvoke("SoomlaManagerScript", "BuyItem", new System.Object[] { mNonConsumableItemId }))
			busyPic.gameObject.SetActive(true);
	}
	
	public virtual System.Boolean IsReadyToPlay()
	{
		return !mBuyFlag;
	}
	
	public virtual void  hilite()
	{
		bgBox.color = new UnityEngine.Color(0.96F, 0.88F, 0.49F);
		pic.color = new UnityEngine.Color(0.96F, 0.88F, 0.49F);
		Invoke("unHilite", 0.5F);
	}
	
	public virtual void  unHilite()
	{
		bgBox.color = UnityEngine.Color.white;
		pic.color = UnityEngine.Color.white;
	}
	
	public virtual void  callHome()
	{
		if (!requires512MBPic.gameObject.activeSelf)
		{
			System.Int32 pid = (System.Int32)parentScript.getID();
			mainCon.SendMessage("teaserClicked", new UnityScript.Lang.Array(new System.Object[] { gameObject, (System.Object)pid, (System.Object)getID() }));
		}
	}
	
	public virtual void  OnPmMouseHold()
	{
		// Deletion is requested only when the loader reports a bundle file for this tile's scene.
		if (Js2Cs.BoolInvoke("AssetBundleLoaderManagerScript", "IsBundleFileExistent", new System.Object[] { getSceneName() }))
			mainCon.SendMessage("DeleteGame", getSceneName());
	}
	
	public virtual void  Main()
	{
	}
}
