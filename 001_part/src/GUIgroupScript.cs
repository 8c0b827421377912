/*
 * Builds and scrolls one vertical page of teaser boxes inside a menu box. A caller passes entries
 * one at a time to createTeaserBox. That method fills the template box for index 0 and clones it
 * under scrollGroup for later indices. It sends each entry's data by SendMessage to a teaser
 * component chosen by type, and recomputes scrollMax. scrollContents moves scrollGroup by a pushed
 * amount and eases its stop near either edge. Update toggles the parent's arrows and, while the
 * static page mover has this page's ID as its current x, copies the mover's y onto scrollGroup.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class GUIgroupScript : MonoBehaviour
{
	/// <summary>
	/// Looked up on the parent transform in Start; Start and Update call its arrow show and hide
	/// methods.
	/// </summary>
	private menuBoxScript parentScript;
	
	/// <summary>
	/// Selects the offset in setScrollOffset and is compared with the page mover's current page x
	/// in Update, so it must be set before Start runs.
	/// </summary>
	public int ID;
	
	/// <summary>
	/// While true, createTeaserBox skips building news, galerie and gamesInfo entries, and
	/// scrollContents, Update and activateTeasers do nothing.
	/// </summary>
	private bool deactivated = false;
	
	public Transform box;
	public Transform scrollGroup;
	
	/// <summary>
	/// Local y of scrollGroup that counts as scroll position zero; positions in this class are
	/// measured as y minus this offset.
	/// </summary>
	private int scrollOffset = 0;
	/// <summary>
	/// Furthest scroll position, measured past scrollOffset; a value of zero or less makes
	/// scrollContents return without moving anything.
	/// </summary>
	private int scrollMax = 0;
	
	/// <summary>
	/// Holds every teaser Transform filled or created by createTeaserBox, including the template
	/// box itself, in call order; activateTeasers walks it.
	/// </summary>
	private Array teaserList = new Array();
	
	/// <summary>
	/// Set false by a free scroll step; the next call that lands in an edge zone then restarts the
	/// ease at 50 units and sets it back to true.
	/// </summary>
	private bool maxReached = true;
	/// <summary>
	/// Local y of the edge most recently eased toward: scrollMax plus scrollOffset at the bottom,
	/// scrollOffset at the top.
	/// </summary>
	private float maxReachedValue = 0;
	
    /// <summary>
    /// Remembers whether the page mover already had this page as current on the previous Update, so
    /// its bounds are seeded only once per activation.
    /// </summary>
    private bool mPageActiveFlag = false;
    /// <summary>
    /// Type string of the last entry created with index 0.
    /// </summary>
    private String mType = string.Empty;
    /// <summary>
    /// Collider state last applied by activateTeasers; it starts true, and a repeated call with the
    /// same value skips the loop.
    /// </summary>
    private bool mTeasersEnabledFlag = true;
	
	public virtual void  Start()
	{
        // The parent script and the ID-based offset are read before any use; both arrows begin
        // hidden, and Update shows them again on the next frame if the position calls for it.
        parentScript = (menuBoxScript)transform.parent.GetComponent("menuBoxScript");
        setScrollOffset();
        parentScript.hideTopArrow();
        parentScript.hideBtmArrow();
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
	/// activateTeasers(false) runs before deactivated is set, because activateTeasers returns at
	/// once while deactivated is true. Parking disables the clipping panel and moves box to local y
	/// 1000. Unparking enables the panel and returns box to y 0, but the colliders stay off until
	/// activateTeasers(true) is called.
	/// </summary>
	public virtual void  deactivateContents( bool para )
	{
		GameObject clippingPanel = transform.Find("clippingPanel").gameObject;
		
		if (para)
		{
            activateTeasers(false);
            deactivated = true;
			UIPanel panelScript = clippingPanel.GetComponent<UIPanel>();
            panelScript.enabled = false;
			int pos = 1000;
			Vector3 tempPos = box.localPosition;
			tempPos.y = pos;
			box.localPosition = tempPos;
		}
		else
		{
            deactivated = false;
			UIPanel panelScript = clippingPanel.GetComponent<UIPanel>();
            panelScript.enabled = true;
			int pos = 0;
			Vector3 tempPos = box.localPosition;
			tempPos.y = pos;
			box.localPosition = tempPos;
		}
	}
	
	/// <summary>
	/// Offsets are fixed per page ID from 0 to 5; any other ID keeps the previous value, which
	/// starts at 0.
	/// </summary>
	public virtual void  setScrollOffset()
	{
        switch (ID)
        {
            case 0:
                {
                    scrollOffset = 52;
                    break;
                }

            case 1:
                {
                    scrollOffset = 90;
                    break;
                }

            case 2:
                {
                    scrollOffset = 62;
                    break;
                }

            case 3:
                {
                    scrollOffset = 187;
                    break;
                }

            case 4:
                {
                    scrollOffset = 62;
                    break;
                }

            case 5:
                {
                    scrollOffset = 93;
                    break;
                }

        }
	}
	
	/// <summary>
	/// Call it with idx 0 first and then rising indices. Index 0 fills the template box in place,
	/// and each later index clones box with whatever state it holds at that moment, places the
	/// clone under scrollGroup, and overwrites its fields. scrollMax follows the latest idx, not
	/// the largest seen. Entries are spaced by a fixed step: 280 for news, galerie, games and
	/// gamesInfo, 360 for hiscores, 160 for info.
	/// </summary>
	public virtual void  createTeaserBox( string type, int idx, string head, string body, string pic, bool isExternal, string link, string nonConsumableItemId )
	{
        if (type == "news")
        {
            // While parked, only the template is flagged deactivated; no clone is made, nothing is
            // added to teaserList, and scrollMax is unchanged.
            if (deactivated)
            {
                box.GetComponent("GUIteaserNewsScript").SendMessage("setDeactivated", true);
            }
            else
            {
                if (idx == 0)
                {
                    mType = type;

                    box.gameObject.name = "teaser 0";
                    box.GetComponent("GUIteaserNewsScript").SendMessage("setDeactivated", false);
                    box.GetComponent("GUIteaserNewsScript").SendMessage("setID", 0);
                    box.GetComponent("GUIteaserNewsScript").SendMessage("setHeadText", head);
                    // External entries get a picture and link only and never receive the body
                    // text; internal entries show a picture only when pic is not null.
                    if (!isExternal)
                    {
                        box.GetComponent("GUIteaserNewsScript").SendMessage("setBodyText", body);
                        if (pic != null)
                        {
                            box.GetComponent("GUIteaserNewsScript").SendMessage("setPic", pic);
                            box.GetComponent("GUIteaserNewsScript").SendMessage("displayTextAndPic");
                        }
                        else
                        {
                            box.GetComponent("GUIteaserNewsScript").SendMessage("displayTextOnly");
                        }
                    }
                    else
                    {
                        box.GetComponent("GUIteaserNewsScript").SendMessage("setPic", pic);
                        box.GetComponent("GUIteaserNewsScript").SendMessage("displayExternalLink");
                    }
                    box.GetComponent("GUIteaserNewsScript").SendMessage("setPermaLink", link);
                    teaserList.Push(box);
                }
                else
                {
                    // The clone is made at the origin and then given parent, scale, position and
                    // rotation in local space; at idx 3 it sits at local y -840.
                    Transform newTeaser = (Transform) UnityEngine.Object.Instantiate(box, new Vector3(0, 0, 0), Quaternion.identity);
                    newTeaser.transform.parent = scrollGroup;
                    newTeaser.transform.localScale = new Vector3(1, 1, 1);
                    newTeaser.transform.localPosition = new Vector3(0, -280 * idx, 0);
                    newTeaser.transform.localRotation = Quaternion.identity;

                    newTeaser.name = "teaser " + idx;
                    newTeaser.GetComponent("GUIteaserNewsScript").SendMessage("setDeactivated", false);
                    newTeaser.GetComponent("GUIteaserNewsScript").SendMessage("setID", idx);
                    newTeaser.GetComponent("GUIteaserNewsScript").SendMessage("setHeadText", head);
                    if (!isExternal)
                    {
                        newTeaser.GetComponent("GUIteaserNewsScript").SendMessage("setBodyText", body);
                        if (pic != null)
                        {
                            newTeaser.GetComponent("GUIteaserNewsScript").SendMessage("setPic", pic);
                            newTeaser.GetComponent("GUIteaserNewsScript").SendMessage("displayTextAndPic");
                        }
                        else
                        {
                            newTeaser.GetComponent("GUIteaserNewsScript").SendMessage("displayTextOnly");
                        }
                    }
                    else
                    {
                        newTeaser.GetComponent("GUIteaserNewsScript").SendMessage("setPic", pic);
                        newTeaser.GetComponent("GUIteaserNewsScript").SendMessage("displayExternalLink");
                    }
                    newTeaser.GetComponent("GUIteaserNewsScript").SendMessage("setPermaLink", link);
                    teaserList.Push(newTeaser);
                }
                // With idx 2 this gives 3 * 280 - 10 - 375 = 455, so the group can scroll 455
                // units; idx 0 gives -105, so a single entry never scrolls.
                scrollMax = ((idx + 1) * 280 - 10 - 375);
            }
        }
        else if (type == "galerie")
        {
            if (deactivated)
            {
                box.GetComponent("GUIteaserGalerieScript").SendMessage("setDeactivated", true);
            }
            else
            {
                if (idx == 0)
                {
                    mType = type;

                    box.gameObject.name = "teaser 0";
                    box.GetComponent("GUIteaserGalerieScript").SendMessage("setDeactivated", false);
                    box.GetComponent("GUIteaserGalerieScript").SendMessage("setID", 0);
                    box.GetComponent("GUIteaserGalerieScript").SendMessage("setHeadText", head);
                    box.GetComponent("GUIteaserGalerieScript").SendMessage("setPic", pic);
                    box.GetComponent("GUIteaserGalerieScript").SendMessage("setVideoLink", link);
                    teaserList.Push(box);
                }
                else
                {
                    Transform newTeaser = (Transform) UnityEngine.Object.Instantiate(box, new Vector3(0, 0, 0), Quaternion.identity);
                    newTeaser.transform.parent = scrollGroup;
                    newTeaser.transform.localScale = new Vector3(1, 1, 1);
                    newTeaser.transform.localPosition = new Vector3(0, -280 * idx, 0);
                    newTeaser.transform.localRotation = Quaternion.identity;

                    newTeaser.name = "teaser " + idx;
                    newTeaser.GetComponent("GUIteaserGalerieScript").SendMessage("setDeactivated", false);
                    newTeaser.GetComponent("GUIteaserGalerieScript").SendMessage("setID", idx);
                    newTeaser.GetComponent("GUIteaserGalerieScript").SendMessage("setHeadText", head);
                    newTeaser.GetComponent("GUIteaserGalerieScript").SendMessage("setPic", pic);
                    newTeaser.GetComponent("GUIteaserGalerieScript").SendMessage("setVideoLink", link);
                    teaserList.Push(newTeaser);
                }
                scrollMax = ((idx + 1) * 280 - 10 - 375);
            }
        }
        else if ((type == "games") || (type == "gameRequires512MB"))
        {
            // Both game types are filled whether or not the page is deactivated; the 512MB variant
            // differs only by the extra setRequires512MB message.
            if (idx == 0)
            {
                mType = type;

                box.gameObject.name = "teaser 0";
                box.GetComponent("GUIteaserGamesScript").SendMessage("setID", 0);
                box.GetComponent("GUIteaserGamesScript").SendMessage("setHeadText", head);
                box.GetComponent("GUIteaserGamesScript").SendMessage("setSceneName", link);
                box.GetComponent("GUIteaserGamesScript").SendMessage("setPic", pic);
                if (type == "gameRequires512MB")
                {
                    box.GetComponent("GUIteaserGamesScript").SendMessage("setRequires512MB");
                }
                // The item id is sent last, after the scene name, picture and requirement flag are
                // set.
                box.GetComponent("GUIteaserGamesScript").SendMessage("initializeStoreItem", nonConsumableItemId);
                teaserList.Push(box);
            }
            else
            {
                Transform newTeaser = (Transform) UnityEngine.Object.Instantiate(box, new Vector3(0, 0, 0), Quaternion.identity);
                newTeaser.transform.parent = scrollGroup;
                newTeaser.transform.localScale = new Vector3(1, 1, 1);
                newTeaser.transform.localPosition = new Vector3(0, -280 * idx, 0);
                newTeaser.transform.localRotation = Quaternion.identity;

                newTeaser.name = "teaser " + idx;
                newTeaser.GetComponent("GUIteaserGamesScript").SendMessage("setID", idx);
                newTeaser.GetComponent("GUIteaserGamesScript").SendMessage("setHeadText", head);
                newTeaser.GetComponent("GUIteaserGamesScript").SendMessage("setSceneName", link);
                newTeaser.GetComponent("GUIteaserGamesScript").SendMessage("setPic", pic);

                if (type == "gameRequires512MB")
                {
                    newTeaser.GetComponent("GUIteaserGamesScript").SendMessage("setRequires512MB");
                }
                newTeaser.GetComponent("GUIteaserGamesScript").SendMessage("initializeStoreItem", nonConsumableItemId);

                teaserList.Push(newTeaser);
            }

            scrollMax = ((idx + 1) * 280 - 10 - 375);
        }
        else if (type == "hiscores")
        {
            if (idx == 0)
            {
                mType = type;

                box.gameObject.name = "teaser 0";
                box.GetComponent("GUIteaserHiscoreScript").SendMessage("setID", 0);
                box.GetComponent("GUIteaserHiscoreScript").SendMessage("setHeadText", head);
                box.GetComponent("GUIteaserHiscoreScript").SendMessage("setBodyText", body);
                teaserList.Push(box);
            }
            else
            {
                Transform newTeaser = (Transform) UnityEngine.Object.Instantiate(box, new Vector3(0, 0, 0), Quaternion.identity);
                newTeaser.transform.parent = scrollGroup;
                newTeaser.transform.localScale = new Vector3(1, 1, 1);
                // Hiscore entries use a step of 360, and scrollMax below uses the same step: idx 1
                // gives 2 * 360 - 385 = 335.
                newTeaser.transform.localPosition = new Vector3(0, -360 * idx, 0);
                newTeaser.transform.localRotation = Quaternion.identity;

                newTeaser.gameObject.name = "teaser " + idx;
                newTeaser.GetComponent("GUIteaserHiscoreScript").SendMessage("setID", 0);
                newTeaser.GetComponent("GUIteaserHiscoreScript").SendMessage("setHeadText", head);
                newTeaser.GetComponent("GUIteaserHiscoreScript").SendMessage("setBodyText", body);

                teaserList.Push(newTeaser);
            }

            scrollMax = ((idx + 1) * 360 - 10 - 375);
        }
        else if (type == "gamesInfo")
        {
            if (deactivated)
            {
                box.GetComponent("GUIteaserGamesInfoScript").SendMessage("setDeactivated", true);
            }
            else
            {
                if (idx == 0)
                {
                    mType = type;

                    box.gameObject.name = "teaser 0";
                    box.GetComponent("GUIteaserGamesInfoScript").SendMessage("setID", 0);
                    box.GetComponent("GUIteaserGamesInfoScript").SendMessage("setHeadText", head);
                    box.GetComponent("GUIteaserGamesInfoScript").SendMessage("setPic", pic);
                    teaserList.Push(box);
                }
                else
                {
                    Transform newTeaser = (Transform) UnityEngine.Object.Instantiate(box, new Vector3(0, 0, 0), Quaternion.identity);
                    newTeaser.transform.parent = scrollGroup;
                    newTeaser.transform.localScale = new Vector3(1, 1, 1);
                    newTeaser.transform.localPosition = new Vector3(0, -280 * idx, 0);
                    newTeaser.transform.localRotation = Quaternion.identity;

                    newTeaser.name = "teaser " + idx;
                    newTeaser.GetComponent("GUIteaserGamesInfoScript").SendMessage("setID", idx);
                    newTeaser.GetComponent("GUIteaserGamesInfoScript").SendMessage("setHeadText", head);
                    newTeaser.GetComponent("GUIteaserGamesInfoScript").SendMessage("setPic", pic);
                    teaserList.Push(newTeaser);
                }
                scrollMax = ((idx + 1) * 280 - 10 - 375);
            }
        }
        else if (type == "info")
        {
            // Info entries use a step of 160 and are built without checking deactivated; idx 4
            // gives scrollMax 5 * 160 - 385 = 415.
            if (idx == 0)
            {
                mType = type;

                box.gameObject.name = "teaser 0";
                box.GetComponent("GUIteaserPraevScript").SendMessage("setID", 0);
                box.GetComponent("GUIteaserPraevScript").SendMessage("setHeadText", head);
                box.GetComponent("GUIteaserPraevScript").SendMessage("setBodyText", body);
                box.GetComponent("GUIteaserPraevScript").SendMessage("setPermaLink", link);
                teaserList.Push(box);
            }
            else
            {
                Transform newTeaser = (Transform) UnityEngine.Object.Instantiate(box, new Vector3(0, 0, 0), Quaternion.identity);
                newTeaser.transform.parent = scrollGroup;
                newTeaser.transform.localScale = new Vector3(1, 1, 1);
                newTeaser.transform.localPosition = new Vector3(0, -160 * idx, 0);
                newTeaser.transform.localRotation = Quaternion.identity;

                newTeaser.name = "teaser " + idx;
                newTeaser.GetComponent("GUIteaserPraevScript").SendMessage("setID", idx);
                newTeaser.GetComponent("GUIteaserPraevScript").SendMessage("setHeadText", head);
                newTeaser.GetComponent("GUIteaserPraevScript").SendMessage("setBodyText", body);
                newTeaser.GetComponent("GUIteaserPraevScript").SendMessage("setPermaLink", link);
                teaserList.Push(newTeaser);
            }
            scrollMax = ((idx + 1) * 160 - 10 - 375);
        }
	}
	
	/// <summary>
	/// para is the signed push: negative moves toward the top edge, positive toward scrollMax, at
	/// 100 units per second of frame time. A free step is taken only while the new position stays
	/// more than 50 units from the edge in that direction. Inside that zone, the distance to the
	/// edge decays instead.
	/// </summary>
	public virtual void  scrollContents( int para )
	{
        if (!deactivated)
        {
            if (scrollMax <= 0)
            {
                return ;
            }

            // Positions here are relative to scrollOffset, so 0 is the top edge and scrollMax is
            // the bottom edge.
            float tempPos = scrollGroup.transform.localPosition.y - scrollOffset;
            float newPos = tempPos + (Time.deltaTime * para * 100);

            if ((para < 0 && newPos > 50) ||
                (para > 0 && !(newPos >= scrollMax - 50)))
            {
                float pos1 = newPos + scrollOffset;
                Vector3 pos21 = scrollGroup.transform.localPosition;
                pos21.y = pos1;
                scrollGroup.transform.localPosition = pos21;

                maxReached = false;
            }
            else
            {
                // Turns the position into a distance from the bottom edge, so one ease formula
                // serves both edges.
                if (para > 0)
                {
                    tempPos = scrollMax - tempPos;
                }

                // The first edge call after a free step restarts the distance at 50, wherever the
                // group actually is.
                if (!maxReached)
                {
                    tempPos = 50;
                    maxReached = true;
                }

                if (tempPos > 0)
                {
                    // The decay takes the fifth root of distance/10, subtracts the frame time and
                    // raises the result back: from 50 with a 0.02 s frame, 5^0.2 ≈ 1.380, minus
                    // 0.02 is 1.360, and 10 * 1.360^5 ≈ 46.5.
                    float power = (Mathf.Pow((tempPos / 10), (float) 0.2) - Time.deltaTime);
                    tempPos = 10 * Mathf.Pow(power, (float) 5);
                }
                else
                {
                    // A zero or negative distance snaps straight onto the edge.
                    tempPos = 0;
                }

                // set
                if (para > 0)
                {
                    // Converts the eased distance back to local y from the bottom; with scrollMax
                    // 455, offset 52 and distance 46.5, the group lands at 460.5.
                    float pos3 = scrollMax - tempPos + scrollOffset;
                    Vector3 pos21 = scrollGroup.transform.localPosition;
                    pos21.y = pos3;
                    scrollGroup.transform.localPosition = pos21;
                    maxReachedValue = scrollMax + scrollOffset;
                }
                else
                {
                    float pos = tempPos + scrollOffset;
                    Vector3 pos21 = scrollGroup.transform.localPosition;
                    pos21.y = pos;
                    scrollGroup.transform.localPosition = pos21;
                    maxReachedValue = scrollOffset;
                }
            }
        }
	}
	
	/// <summary>
	/// Only clears maxReached, so the next edge contact starts again from 50; the group itself does
	/// not move.
	/// </summary>
	public virtual void  autoScrollEnd()
	{
		if (maxReached && !deactivated)
		{
			maxReached = false;
		}
	}
	
	/// <summary>
	/// The arrows use a 5-unit margin: the top arrow shows once the floored position passes 5, and
	/// the bottom arrow shows while it is below scrollMax minus 5.
	/// </summary>
	public virtual void  Update()
	{
        if (!deactivated)
        {
            if (Mathf.Floor(scrollGroup.transform.localPosition.y - scrollOffset) > 5)
            {
                parentScript.showTopArrow();
            }
            else
            {
                parentScript.hideTopArrow();
            }
            if (Mathf.Floor(scrollGroup.transform.localPosition.y - scrollOffset) < (scrollMax - 5))
            {
                parentScript.showBtmArrow();
            }
            else
            {
                parentScript.hideBtmArrow();
            }

            // Static page mover shared by all groups; this group follows it only while it is
            // enabled and its current page x equals this ID.
            KioskPageMoveScript pageMoveScript = mainControl.msPmScript;

            if ((pageMoveScript.EnabledFlag) && (pageMoveScript.CurrentPage.x == ID))
            {
                if (!mPageActiveFlag)
                {
                    // 起動する
                    mPageActiveFlag = true;

                    // The mover's local y bounds run from scrollOffset to scrollMax plus
                    // scrollOffset, and it is handed the group's current position when the page
                    // becomes current.
                    pageMoveScript.MinPos.y = scrollOffset;
                    pageMoveScript.MaxPos.y = scrollMax + scrollOffset;
                    pageMoveScript.SetCurrentPagePosition(scrollGroup.transform.localPosition, false, true);
                }

                // While this page is current, the group's y is replaced with the mover's y on
                // every frame.
                float currentY = pageMoveScript.transform.localPosition.y;
                Vector3 objPos = scrollGroup.transform.localPosition;
                objPos.y = currentY;
                scrollGroup.transform.localPosition = objPos;
            }
            else
            {
                // Clearing the flag makes the bounds be seeded again the next time this page
                // becomes current.
                mPageActiveFlag = false;
            }
        }
	}
	
	/// <summary>
	/// Enables or disables every BoxCollider under every teaser in teaserList; returns without
	/// change while deactivated, or when para matches the last applied state.
	/// </summary>
	public virtual void  activateTeasers( bool para )
	{
        if ((!deactivated) && (mTeasersEnabledFlag != para))
        {
            mTeasersEnabledFlag = para;

            for (int i = 0; i < teaserList.length; i++)
            {
                Transform teaser = (Transform)teaserList[i];
                Component[] childColliders = teaser.gameObject.GetComponentsInChildren(typeof(BoxCollider));
                    
                for (int j = 0; j < childColliders.Length; j++) 
                {
                    if (para)
                    {
                        ((Collider)childColliders[j]).enabled = true;
                    }
                    else
                    {
                        ((Collider)childColliders[j]).enabled = false;
                    }
                }
            }
        }
	}
	
	public virtual void Main()
	{
	}
}
