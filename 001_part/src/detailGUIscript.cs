/*
 * Runs the detail overlay. It fills the shared detailContentBox from a News item, fits the window
 * to the screen's aspect ratio, and scrolls the content inside a clipped panel. Scroll buttons
 * call scrollUp or scrollDown, which turn off page movement (PmScript) and set a flag. Update then
 * calls scrollContents every frame until autoScrollEnd clears the flags and turns page movement
 * back on. Update also shows the top and bottom arrow glows whenever more content lies beyond
 * either edge.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public partial class detailGUIscript : MonoBehaviour
{
	private mainControl mainCon;
	private dataReader dataRdr;
	
	public KioskPageMoveScript PmScript;
	public Camera cam;
	public UIAnchor anchor;
	
	public GameObject contentBox;
	
	public UIWidget arrowGlowTop;
	public UIWidget arrowGlowBtm;
	public UISlicedSprite windowTop;
	public UISlicedSprite windowBtm;
	public UISlicedSprite windowFill;
	public UISprite closeBTN;
	public UIPanel scrollPanel;
	public UISlicedSprite contentBG;
	public UILabel contentHead;
	public UILabel contentDate;
	public UILabel contentTopText;
	public UILabel contentBodyText;
	public UISlicedSprite contentPicNull;
	public UISprite contentPicLoader;
	public UITexture contentPic;
	public GameObject contentLinkBox;
	
	public bool activated;
	private int contentID;
	/// <summary>
	/// Set once scrolling enters the eased zone near an end; maxReachedValue holds that end's y.
	/// </summary>
	public bool maxReached;
	public float maxReachedValue;
	private bool scrollingUp;
	private bool scrollingDown;
	
	/// <summary>
	/// Once true, it stays true across createContent calls, because the picture branch requires it
	/// to be false. Only eraseContent resets it.
	/// </summary>
	public bool textMode;
	private Camera mMainCamera;
	
	public new void Awake()
	{
		// Page movement starts off.
		PmScript.EnabledFlag = false;
	}
	
	public new void Start()
	{
		mainCon = GameObject.Find("main").GetComponent("mainControl") as mainControl;
		dataRdr = GameObject.Find("main").GetComponent("dataReader") as dataReader;
		mMainCamera = Camera.main;
		hideView();
		hideTopArrowGlow();
		hideBtmArrowGlow();
	}
	
	/// <summary>
	/// Order matters. resizeView sends the column widths before setText measures words. textMode is
	/// set before setText picks a layout. resizeBG comes last because it reads the label heights.
	/// </summary>
	public new void createContent(News data)
	{
		var detailScript = contentBox.GetComponent("detailContentBox") as detailContentBox;
		resizeView(Screen.width, Screen.height);
		detailScript.setHeadText(data.title.ToString());
		// A default date formats as "01.01.0001", which setDate blanks out.
		var text = string.Format("{0:dd.MM.yyyy}", data.date.Date);
		detailScript.setDate(text);
		if (data.imagePath != null && !textMode)
		{
			textMode = false;
			detailScript.textMode = false;
			// The coroutine shows the loader and starts the download; the picture appears later,
			// when the request finishes.
			StartCoroutine(detailScript.setPic(data.imagePath.ToString()));
		}
		else
		{
			textMode = true;
			detailScript.textMode = true;
			detailScript.hideLoader(false);
		}
		detailScript.setText(data.content.ToString());
		detailScript.setLink(data.permaLink.ToString());
		detailScript.resizeBG();
	}
	
	/// <summary>
	/// Empties the box and briefly blinks the picture; it does not clear the date or the link.
	/// </summary>
	public new void eraseContent()
	{
		var detailContentBox = contentBox.GetComponent("detailContentBox") as detailContentBox;
		detailContentBox.setHeadText(string.Empty);
		detailContentBox.setText(string.Empty);
		textMode = false;
		detailContentBox.textMode = false;
		StartCoroutine(detailContentBox.resetPic());
		detailContentBox.resizeBG();
	}
	
	public new void Update()
	{
		// A larger y means the content is pushed further up. Example: with clipHeight 400 and
		// contentHeight 1000, the bottom glow shows while y < 795 and the top glow while y > 205.
		float contentHeight = ((Component)contentBG).transform.localScale.y;
		float clipHeight = scrollPanel.clipRange.w;
		if (contentBox.transform.localPosition.y < contentHeight - clipHeight / 2f - 5f)
		{
			showBtmArrowGlow();
		}
		else
		{
			hideBtmArrowGlow();
		}
		if (contentBox.transform.localPosition.y > clipHeight / 2f + 5f)
		{
			showTopArrowGlow();
		}
		else
		{
			hideTopArrowGlow();
		}
		if (scrollingUp)
		{
			// scrollContents multiplies this by 100, so 5 means 500 units per second.
			scrollContents(5);
		}
		if (scrollingDown)
		{
			scrollContents(-5);
		}
	}
	
	public new void scrollUp()
	{
		PmScript.EnabledFlag = false;
		scrollingUp = true;
	}
	
	public new void scrollDown()
	{
		PmScript.EnabledFlag = false;
		scrollingDown = true;
	}
	
	/// <summary>
	/// Valid range: minY, where the content top aligns with the clip top, to maxY, where its bottom
	/// aligns with the clip bottom.
	/// </summary>
	public new void scrollContents(int para)
	{
		float contentHeight = ((Component)contentBG).transform.localScale.y;
		float clipHeight = scrollPanel.clipRange.w;
		float currentY = contentBox.transform.localPosition.y;
		float minY = clipHeight / 2f;
		float maxY = contentHeight - clipHeight / 2f;
		// Content no taller than the clip area does not scroll.
		if (maxY <= minY)
		{
			return;
		}
		// Free movement while more than 100 units remain before the end in the scroll direction.
		if ((para < 0 && currentY > minY + 100f) || (para > 0 && currentY < maxY - 100f))
		{
			float newY = currentY + Time.deltaTime * (float)para * 100f;
			Vector3 localPosition = contentBox.transform.localPosition;
			localPosition.y = newY;
			contentBox.transform.localPosition = localPosition;
			return;
		}
		maxReached = true;
		if (para > 0)
		{
			// currentY now holds the remaining distance to that end.
			currentY = maxY - currentY;
		}
		else
		{
			currentY -= minY;
		}
		if (currentY > 0f)
		{
			// Each frame shrinks the distance d to 10*((d/10)^0.2 - dt)^5. Example: d = 100 and dt
			// = 0.02 give 10*(1.585 - 0.02)^5, about 93.9, so the content closes in on the end
			// more slowly as it gets nearer.
			float eased = Mathf.Pow(currentY / 10f, 0.2f) - Time.deltaTime;
			currentY = 10f * Mathf.Pow(eased, 5f);
		}
		else
		{
			// At or past the end, the content snaps exactly onto it.
			currentY = 0f;
		}
		if (para > 0)
		{
			float upperY = maxY - currentY;
			Vector3 localPosition2 = contentBox.transform.localPosition;
			localPosition2.y = upperY;
			contentBox.transform.localPosition = localPosition2;
			maxReachedValue = maxY;
		}
		else
		{
			float lowerY = minY + currentY;
			Vector3 localPosition3 = contentBox.transform.localPosition;
			localPosition3.y = lowerY;
			contentBox.transform.localPosition = localPosition3;
			maxReachedValue = minY;
		}
	}
	
	public new void autoScrollEnd()
	{
		// Hands dragging back to the page mover and stops both scroll directions.
		PmScript.EnabledFlag = true;
		scrollingUp = false;
		scrollingDown = false;
	}
	
	public new void showTopArrowGlow()
	{
		// Alpha is written only when it differs, so per-frame calls from Update leave the color
		// alone once set.
		if (arrowGlowTop.color.a < 0.7f)
		{
			float alpha = 0.7f;
			Color color = arrowGlowTop.color;
			color.a = alpha;
			arrowGlowTop.color = color;
		}
	}
	
	public new void hideTopArrowGlow()
	{
		if (arrowGlowTop.color.a > 0f)
		{
			int alpha = 0;
			Color color = arrowGlowTop.color;
			color.a = alpha;
			arrowGlowTop.color = color;
		}
	}
	
	public new void showBtmArrowGlow()
	{
		if (arrowGlowBtm.color.a < 0.7f)
		{
			float alpha = 0.7f;
			Color color = arrowGlowBtm.color;
			color.a = alpha;
			arrowGlowBtm.color = color;
		}
	}
	
	public new void hideBtmArrowGlow()
	{
		if (arrowGlowBtm.color.a > 0f)
		{
			int alpha = 0;
			Color color = arrowGlowBtm.color;
			color.a = alpha;
			arrowGlowBtm.color = color;
		}
	}
	
	public new void resizeView(int w, int h)
	{
		// The view is 640 units tall, so its width follows the aspect ratio. Example: 1280x720
		// gives 640*1.778, about 1137.8.
		float aspect = (float)w * 1f / (float)h;
		float viewWidth = 640f * aspect;
		float topWidth = viewWidth;
		Vector3 localScale = ((Component)windowTop).transform.localScale;
		localScale.x = topWidth;
		((Component)windowTop).transform.localScale = localScale;
		float btmWidth = viewWidth;
		Vector3 localScale2 = ((Component)windowBtm).transform.localScale;
		localScale2.x = btmWidth;
		((Component)windowBtm).transform.localScale = localScale2;
		float fillWidth = viewWidth - 4f;
		Vector3 localScale3 = ((Component)windowFill).transform.localScale;
		localScale3.x = fillWidth;
		((Component)windowFill).transform.localScale = localScale3;
		float closeX = viewWidth / 2f - 20f;
		Vector3 localPosition = ((Component)closeBTN).transform.localPosition;
		localPosition.x = closeX;
		((Component)closeBTN).transform.localPosition = localPosition;
		float clipWidth = viewWidth;
		Vector4 clipRange = scrollPanel.clipRange;
		clipRange.z = clipWidth;
		scrollPanel.clipRange = clipRange;
		float bgWidth = viewWidth - 24f;
		Vector3 localScale4 = ((Component)contentBG).transform.localScale;
		localScale4.x = bgWidth;
		((Component)contentBG).transform.localScale = localScale4;
		// Text and link start 30 units inside the left edge; the date is right-aligned 30 units
		// inside the right edge.
		float headX = -viewWidth / 2f + 30f;
		Vector3 localPosition2 = ((Component)contentHead).transform.localPosition;
		localPosition2.x = headX;
		((Component)contentHead).transform.localPosition = localPosition2;
		float dateX = viewWidth / 2f - 30f;
		Vector3 localPosition3 = ((Component)contentDate).transform.localPosition;
		localPosition3.x = dateX;
		((Component)contentDate).transform.localPosition = localPosition3;
		float topTextX = -viewWidth / 2f + 30f;
		Vector3 localPosition4 = ((Component)contentTopText).transform.localPosition;
		localPosition4.x = topTextX;
		((Component)contentTopText).transform.localPosition = localPosition4;
		int picNullX = 10;
		Vector3 localPosition5 = ((Component)contentPicNull).transform.localPosition;
		localPosition5.x = picNullX;
		((Component)contentPicNull).transform.localPosition = localPosition5;
		// The picture column starts at x 10 and runs to 30 units from the right edge. Its height
		// is the width divided by 1.375. Example: a width of 528.9 gives a height of about 384.6.
		float picNullWidth = viewWidth / 2f - 30f - 10f;
		Vector3 localScale5 = ((Component)contentPicNull).transform.localScale;
		localScale5.x = picNullWidth;
		((Component)contentPicNull).transform.localScale = localScale5;
		float picNullHeight = ((Component)contentPicNull).transform.localScale.x / 1.375f;
		Vector3 localScale6 = ((Component)contentPicNull).transform.localScale;
		localScale6.y = picNullHeight;
		((Component)contentPicNull).transform.localScale = localScale6;
		int picX = 10;
		Vector3 localPosition6 = ((Component)contentPic).transform.localPosition;
		localPosition6.x = picX;
		((Component)contentPic).transform.localPosition = localPosition6;
		float picWidth = viewWidth / 2f - 30f - 10f;
		Vector3 localScale7 = ((Component)contentPic).transform.localScale;
		localScale7.x = picWidth;
		((Component)contentPic).transform.localScale = localScale7;
		float picHeight = ((Component)contentPic).transform.localScale.x / 1.375f;
		Vector3 localScale8 = ((Component)contentPic).transform.localScale;
		localScale8.y = picHeight;
		((Component)contentPic).transform.localScale = localScale8;
		// Puts the loader at the centre of the picture slot, using its position as the top-left
		// corner.
		float loaderX = ((Component)contentPicNull).transform.localPosition.x + ((Component)contentPicNull).transform.localScale.x / 2f;
		Vector3 localPosition7 = ((Component)contentPicLoader).transform.localPosition;
		localPosition7.x = loaderX;
		((Component)contentPicLoader).transform.localPosition = localPosition7;
		float loaderY = ((Component)contentPicNull).transform.localPosition.y - ((Component)contentPicNull).transform.localScale.y / 2f;
		Vector3 localPosition8 = ((Component)contentPicLoader).transform.localPosition;
		localPosition8.y = loaderY;
		((Component)contentPicLoader).transform.localPosition = localPosition8;
		float bodyX = -viewWidth / 2f + 30f;
		Vector3 localPosition9 = ((Component)contentBodyText).transform.localPosition;
		localPosition9.x = bodyX;
		((Component)contentBodyText).transform.localPosition = localPosition9;
		// The full width minus margins; it matches the value sent to setFullWidth below.
		contentBodyText.lineWidth = (int)(viewWidth - 30f - 10f - 20f);
		float linkX = -viewWidth / 2f + 30f;
		Vector3 localPosition10 = contentLinkBox.transform.localPosition;
		localPosition10.x = linkX;
		contentLinkBox.transform.localPosition = localPosition10;
		// Sent as float values; the receivers round them.
		contentBox.GetComponent("detailContentBox").SendMessage("setTopWidth", viewWidth / 2f - 30f - 10f);
		contentBox.GetComponent("detailContentBox").SendMessage("setFullWidth", viewWidth - 30f - 10f - 20f);
	}
}
