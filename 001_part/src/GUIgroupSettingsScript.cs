/*
 * Scrolls a single settings group with an elastic overshoot. scrollContents moves scrollGroup
 * freely while it is inside range, and past an edge pushes it on by a shrinking step.
 * autoScrollEnd hands the recorded edge position to a SpringPosition to pull the group back, and
 * Update toggles the parent's arrows.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GUIgroupSettingsScript : MonoBehaviour
{
	private menuBoxSettingsScript parentScript;
	
	public int ID;
		
	public Transform box;
	public Transform scrollGroup;
	
	private int scrollOffset = 0;
	private int scrollMax = 0;
	
	/// <summary>
	/// Overshoot step per call. It points the way of the push and decays by 5% for each call made
	/// past an edge.
	/// </summary>
	private float elasto = 3.0f;
	
	private bool maxReached = false;
	private float maxReachedValue = 0;
	
	public virtual void  Start()
	{
        // The parent must carry menuBoxSettingsScript, whose arrow methods Update calls.
        parentScript = (menuBoxSettingsScript)transform.parent.GetComponent("menuBoxSettingsScript");
        setScrollOffset();
	}
	
	public virtual void  setID( int val )
	{
        ID = val;
	}
	
	public virtual int getID()
	{
        return ID;
	}
	
	public virtual void  setScrollOffset()
	{
        // Position 0 sits at local y 190, and with scrollMax 0 the range is a single point, so any
        // push from rest lands past an edge.
        scrollOffset = 190;
        scrollMax = 0;
	}
	
	public virtual void  scrollContents( int para )
	{
        if (para > 0)
        {
            // Inside range, each call moves 100 units per second of frame time and resets the
            // overshoot step to 3 in the push direction.
            if (Mathf.Floor(scrollGroup.transform.localPosition.y - scrollOffset) < scrollMax)
            {
					
                float tempPos = scrollGroup.transform.localPosition.y + (Time.deltaTime * para * 100);
                Vector3 pos0 = scrollGroup.transform.localPosition;
                pos0.y = tempPos;
                scrollGroup.transform.localPosition = pos0;
					
                elasto = 3;
            }
            else
            {
                // Past the edge, the step shrinks by 5% per call and takes the sign of the push:
                // 3, then 2.85, then about 2.71.
                elasto = Mathf.Abs(elasto) * 0.95f;
                maxReached = true;
                float tempPos = scrollGroup.transform.localPosition.y + elasto;
                Vector3 pos0 = scrollGroup.transform.localPosition;
                pos0.y = tempPos;
                scrollGroup.transform.localPosition = pos0;
                // Records the local y that autoScrollEnd will spring back to.
                maxReachedValue = scrollMax + scrollOffset;
            }
        }
        else
        {
            if (para < 0)
            {
                if (Mathf.Floor(scrollGroup.transform.localPosition.y - scrollOffset) > 0)
                {
						
                    float tempPos = scrollGroup.transform.localPosition.y + (Time.deltaTime * para * 100);
                    Vector3 pos0 = scrollGroup.transform.localPosition;
                    pos0.y = tempPos;
                    scrollGroup.transform.localPosition = pos0;
						
                    elasto = -3;
                }
                else
                {
                    elasto = -Mathf.Abs(elasto) * 0.95f;
                    maxReached = true;
                    float tempPos = scrollGroup.transform.localPosition.y + elasto;
                    Vector3 pos0 = scrollGroup.transform.localPosition;
                    pos0.y = tempPos;
                    scrollGroup.transform.localPosition = pos0;
                    maxReachedValue = scrollOffset;
                }
            }
        }
	}
	
	public virtual void  autoScrollEnd()
	{
		// Retargets the SpringPosition's y to the recorded edge and enables it, once per
		// overshoot, since maxReached is cleared afterwards.
		if (maxReached)
		{
			
			((SpringPosition)scrollGroup.GetComponent(typeof(SpringPosition))).target.y = maxReachedValue;
			((SpringPosition)scrollGroup.GetComponent(typeof(SpringPosition))).enabled = true;
			maxReached = false;
		}
	}
	
	public virtual void  Update()
	{
        // The top arrow shows while the floored position is above 0, and the bottom arrow while it
        // is below scrollMax.
        if (Mathf.Floor(scrollGroup.transform.localPosition.y - scrollOffset) > 0)
        {
            parentScript.showTopArrow();
        }
        else
        {
            parentScript.hideTopArrow();
        }
        if (Mathf.Floor(scrollGroup.transform.localPosition.y - scrollOffset) < scrollMax)
        {
            parentScript.showBtmArrow();
        }
        else
        {
            parentScript.hideBtmArrow();
        }
	}
	
	public virtual void Main()
	{
	}
}
