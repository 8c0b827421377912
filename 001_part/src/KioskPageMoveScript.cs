using System;
using UnityEngine;

/// <summary>
/// Drag pager: a drag moves this transform, sideways across pages (page n rests at x = -n*PageSize.x)
/// or up and down inside MinPos.y..MaxPos.y, one axis per drag. On release x snaps to a page; a
/// press held still for holdTime seconds sends OnPmMouseHold to what lies under the pointer.
/// </summary>
[Serializable]
public class KioskPageMoveScript : MonoBehaviour
{
	public Vector3 CurrentPage;
	public Vector3 PageSize = new Vector3(640, 0, 0);
	public Vector3 MinPos;
	public Vector3 MaxPos;
	public bool EnabledFlag = true;
	public bool UpButtonFlag;
	
	/// <summary>Share of a page a drag must pass to go on to the next page.</summary>
	public float swipeShare = 0.15f;
	public float dragStart = 10;
	public float holdTime = 1;
	public float snapSpeed = 8;
	
	private bool mPressed;
	private bool mHeld;
	private bool mHoldSent;
	private string mAxis = string.Empty;
	private float mPressTime;
	private Vector3 mPressMouse;
	private Vector3 mPressPos;
	private bool mSnapping;
	private float mSnapX;
	
	public void Update()
	{
		if (Input.GetMouseButtonDown(0)) {
			UpButtonFlag = false;
			mPressed = EnabledFlag;
			mHoldSent = false;
			mAxis = string.Empty;
			mPressTime = Time.time;
			mPressMouse = Input.mousePosition;
			mPressPos = transform.localPosition;
			if (mPressed)
				mSnapping = false;
		}
		if (Input.GetMouseButton(0)) {
			mHeld = true;
			if (mPressed)
				drag(Input.mousePosition - mPressMouse);
		} else if (mHeld) {
			mHeld = false;
			UpButtonFlag = mAxis == string.Empty;
			if (mPressed && mAxis == "x")
				snapTo(pageAfterSwipe(transform.localPosition.x - mPressPos.x));
			mPressed = false;
		}
		if (mSnapping) {
			Vector3 pos = transform.localPosition;
			pos.x += (mSnapX - pos.x) * Math.Min(1, Time.deltaTime * snapSpeed);
			if (Mathf.Abs(mSnapX - pos.x) < 0.5f) {
				pos.x = mSnapX;
				mSnapping = false;
			}
			transform.localPosition = pos;
		}
		CurrentPage.x = pageAt(transform.localPosition.x);
	}
	
	private void drag(Vector3 delta)
	{
		if (!EnabledFlag)
			return;
		if (mAxis == string.Empty) {
			if (Mathf.Abs(delta.x) < dragStart && Mathf.Abs(delta.y) < dragStart) {
				if (!mHoldSent && Time.time - mPressTime >= holdTime) {
					mHoldSent = true;
					foreach (RaycastHit hit in Physics.RaycastAll(Camera.main.ScreenPointToRay(mPressMouse), 100.0f))
						hit.collider.gameObject.SendMessage("OnPmMouseHold", SendMessageOptions.DontRequireReceiver);
				}
				return;
			}
			mAxis = Mathf.Abs(delta.x) >= Mathf.Abs(delta.y) ? "x" : "y";
		}
		Vector3 pos = transform.localPosition;
		if (mAxis == "x")
			pos.x = Math.Clamp(mPressPos.x + delta.x, MinPos.x, MaxPos.x);
		else
			pos.y = Math.Clamp(mPressPos.y + delta.y, MinPos.y, Math.Max(MinPos.y, MaxPos.y));
		transform.localPosition = pos;
	}
	
	/// <summary>
	/// The page nearest to x, within the pages MinPos.x..MaxPos.x hold.
	/// </summary>
	public float pageAt(float x)
	{
		return Math.Clamp(Mathf.Round(-x / PageSize.x), Mathf.Round(-MaxPos.x / PageSize.x), Mathf.Round(-MinPos.x / PageSize.x));
	}
	
	/// <summary>
	/// A drag of more than swipeShare of a page goes one page on in its direction, a shorter one
	/// returns to the page it started on.
	/// </summary>
	public float pageAfterSwipe(float dragX)
	{
		float page = pageAt(mPressPos.x);
		if (dragX < -PageSize.x * swipeShare)
			page++;
		else if (dragX > PageSize.x * swipeShare)
			page--;
		return pageAt(-page * PageSize.x);
	}
	
	private void snapTo(float page)
	{
		mSnapX = -page * PageSize.x;
		mSnapping = true;
	}
	
	/// <summary>
	/// Ends a drag and the snapping: the pager rests on its page.
	/// </summary>
	public void StopAll()
	{
		mPressed = false;
		if (mSnapping) {
			Vector3 pos = transform.localPosition;
			pos.x = mSnapX;
			transform.localPosition = pos;
			mSnapping = false;
		}
	}
	
	public void SetCurrentPagePosition(Vector3 pos, bool setX, bool setY)
	{
		Vector3 current = transform.localPosition;
		if (setX)
			current.x = pos.x;
		if (setY)
			current.y = pos.y;
		transform.localPosition = current;
		if (setX)
			mPressPos.x = current.x;
		if (setY)
			mPressPos.y = current.y;
	}
}
