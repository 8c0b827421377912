/*
 * Lays out one news detail panel: headline, date, text flowing beside a picture slot, an optional
 * link box, and a background sized to fit. Before text arrives, a caller sets the column widths
 * (setTopWidth, setFullWidth) and textMode. setText must run before resizeBG, because resizeBG
 * reads the label heights that setText produces. setPic is a coroutine that shows a spinning
 * loader, downloads the image and swaps it in. Update spins the loader while it is visible.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class detailContentBox : MonoBehaviour
{
	public UISlicedSprite bg;
	public UILabel headline;
	public UILabel topText;
	public UILabel bodyText;
	public UILabel dateText;
	public UITexture pic;
	public UISprite picNull;
	public UISprite loader;
	
	public GameObject linkBox;
	/// <summary>
	/// Hidden measuring labels: setText fills them with one line, or one word, to read rendered
	/// widths.
	/// </summary>
	public UILabel topTextTester;
	public UILabel topWordTester;
	
	/// <summary>
	/// Pixel widths, rounded from the floats that setTopWidth and setFullWidth receive: the narrow
	/// column beside the picture, and the full text width.
	/// </summary>
	private int topWidth;
	private int fullWidth;
	private Texture loadedPic;
	
	public bool textMode;
	
	public new void Awake()
	{
		// Each box gets its own material copy, so the texture set in setPic does not change a
		// material shared with other widgets.
		pic.material = new Material(pic.material);
	}
	
	public new void Start()
	{
		((Component)pic).gameObject.active = false;
	}
	
	public new void setHeadText(string tx)
	{
		headline.text = tx;
	}
	
	public new void setTopWidth(float wd)
	{
		topWidth = (int)Mathf.Round(wd);
	}
	
	public new void setFullWidth(float wd)
	{
		fullWidth = (int)Mathf.Round(wd);
	}
	
	public new void setText(string tx)
	{
		// All four labels are emptied first, so the measurements below start from blank labels.
		topText.text = string.Empty;
		bodyText.text = string.Empty;
		topTextTester.text = string.Empty;
		topWordTester.text = string.Empty;
		if (textMode)
		{
			topText.text = tx;
			int fullTextY = -79;
			Vector3 localPosition = topText.transform.localPosition;
			localPosition.y = fullTextY;
			topText.transform.localPosition = localPosition;
			topText.lineWidth = fullWidth;
		}
		else
		{
			topText.lineWidth = topWidth;
			int topTextY = -55;
			Vector3 localPosition2 = topText.transform.localPosition;
			localPosition2.y = topTextY;
			topText.transform.localPosition = localPosition2;
			// Rendered height of the picture slot, from its relative size times its scale. The top
			// text may fill down to this height.
			float picHeight = picNull.relativeSize.y * ((UIWidget)picNull).cachedTransform.localScale.y;
			// Words are split on single spaces. Each word goes to topText until topText's height
			// reaches the picture height; every later word goes to bodyText.
			var words = tx.Split(" "[0]);
			float topHeight = 0f;
			foreach (string word in words)
			{
				// The height is read before the current word is added, so the word that crosses
				// the limit still lands in topText.
				topHeight = topText.relativeSize.y * ((UIWidget)topText).cachedTransform.localScale.y;
				if (topHeight >= picHeight)
				{
					bodyText.text = RuntimeServices.op_Addition(bodyText.text, RuntimeServices.op_Addition(word, " "));
					continue;
				}
				topWordTester.text = RuntimeServices.op_Addition(word, " ");
				topTextTester.text = RuntimeServices.op_Addition(topTextTester.text, RuntimeServices.op_Addition(word, " "));
				int lineWidthSoFar = (int)(topTextTester.relativeSize.x * ((UIWidget)topTextTester).cachedTransform.localScale.x);
				int wordWidth = (int)(topWordTester.relativeSize.x * ((UIWidget)topWordTester).cachedTransform.localScale.x);
				// Keeps the line going while there is room for this word plus a 10-unit margin.
				// Example: with topWidth 300 and a 40-wide word, the line continues while its
				// width so far is under 250.
				if (lineWidthSoFar < topWidth - wordWidth - 10)
				{
					topText.text = RuntimeServices.op_Addition(topText.text, RuntimeServices.op_Addition(word, " "));
					continue;
				}
				// The current word closes the line with a newline, and the testers are cleared so
				// the next line is measured from zero.
				topText.text = RuntimeServices.op_Addition(topText.text, RuntimeServices.op_Addition(word, "\n"));
				topTextTester.text = string.Empty;
				topWordTester.text = string.Empty;
			}
			// The body starts right under the top text, which begins at y -55; topHeight is the
			// last height measured in the loop.
			float bodyY = -55f - topHeight;
			Vector3 localPosition3 = bodyText.transform.localPosition;
			localPosition3.y = bodyY;
			bodyText.transform.localPosition = localPosition3;
		}
		// The testers are emptied again so they render nothing.
		topTextTester.text = string.Empty;
		topWordTester.text = string.Empty;
	}
	
	public new void setDate(string tx)
	{
		// "01.01.0001" is how a default DateTime comes out in dd.MM.yyyy format; it is treated as
		// "no date".
		if (tx != "01.01.0001")
		{
			dateText.text = tx;
		}
		else
		{
			dateText.text = string.Empty;
		}
	}
	
	public new void setLink(string tx)
	{
		// Three input forms. "noLink" hides the box. "label@size@target", for example
		// "Info@400@page", sets all three values and needs at least three parts, with an integer
		// size. Any other string is used as the target, with a fixed label and width 334.
		if (tx == "noLink" )
		{
			linkBox.GetComponent("detailLinkScript").SendMessage("hide");
			return;
		}
		if (tx.Contains("@"))
		{
			string[] linkParts = tx.Split("@"[0]);
			string label = linkParts[0].ToString();
			int size = int.Parse(linkParts[1].ToString());
			string target = linkParts[2].ToString();
			linkBox.GetComponent("detailLinkScript").SendMessage("setTarget", target);
			linkBox.GetComponent("detailLinkScript").SendMessage("setText", label);
			linkBox.GetComponent("detailLinkScript").SendMessage("setSize", size);
			linkBox.GetComponent("detailLinkScript").SendMessage("show");
			return;
		}
		linkBox.GetComponent("detailLinkScript").SendMessage("setTarget", tx);
		linkBox.GetComponent("detailLinkScript").SendMessage("setText", "Webseite anzeigen...");
		linkBox.GetComponent("detailLinkScript").SendMessage("setSize", 334);
		linkBox.GetComponent("detailLinkScript").SendMessage("show");
	}
	
	public new void showLoader()
	{
		((Component)picNull).gameObject.active = true;
		((Component)loader).gameObject.active = true;
		((Component)pic).gameObject.active = false;
	}
	
	public new void hideLoader(bool showPicFlag)
	{
		((Component)picNull).gameObject.active = false;
		((Component)loader).gameObject.active = false;
		((Component)pic).gameObject.active = showPicFlag;
	}
	
	/// <summary>
	/// Each loop pass starts a request and waits for it. After the yield the request has finished,
	/// so either the error branch or the isDone branch ends the loop. On error the loader stays
	/// visible.
	/// </summary>
	public new IEnumerator setPic(string pc)
	{
		showLoader();
		while (true)
		{
			WWW www = new WWW(pc.Trim());
			yield return www;
			if (www.error != null)
			{
				Debug.Log(RuntimeServices.op_Addition("err ", www.error));
				www.Dispose();
				break;
			}
			if (www.isDone)
			{
				// The previous entry's picture is released before this one takes its place.
				if (loadedPic != null)
				{
					Destroy(loadedPic);
				}
				// The new texture is kept in loadedPic so it can be destroyed when the next
				// picture replaces it.
				pic.material.mainTexture = loadedPic = www.textureNonReadable;
				www.Dispose();
				hideLoader(true);
				break;
			}
		}
	}
	
	/// <summary>
	/// Hides the picture for 0.1 seconds, then turns it on again.
	/// </summary>
	public new IEnumerator resetPic()
	{
		((Component)pic).gameObject.active = false;
		yield return new WaitForSeconds(0.1f);
		((Component)pic).gameObject.active = true;
	}
	
	/// <summary>
	/// Sizes the background and positions the link box in one of four layouts. Offsets: 55 for the
	/// header, 24 for gaps, 64 for the link box.
	/// </summary>
	public new void resizeBG()
	{
		int topHeight = (int)(topText.relativeSize.y * ((UIWidget)topText).cachedTransform.localScale.y);
		int bodyHeight = (int)(bodyText.relativeSize.y * ((UIWidget)bodyText).cachedTransform.localScale.y);
		float picHeight = picNull.relativeSize.y * ((UIWidget)picNull).cachedTransform.localScale.y;
		// Text mode: the link sits 24 units below the text.
		if (textMode)
		{
			float textLinkY = ((Component)topText).transform.localPosition.y - (float)topHeight - 24f;
			Vector3 localPosition = linkBox.transform.localPosition;
			localPosition.y = textLinkY;
			linkBox.transform.localPosition = localPosition;
			int textBgHeight = 55 + topHeight + 24 + 64 + 24 + 24;
			Vector3 localScale = ((Component)bg).transform.localScale;
			localScale.y = textBgHeight;
			((Component)bg).transform.localScale = localScale;
			return;
		}
		// Text overflowed into the body: the link goes below the body, and the background covers
		// both text blocks.
		if (bodyText.text != string.Empty)
		{
			int bodyLinkY = -55 - topHeight - 24 - bodyHeight - 24;
			Vector3 localPosition2 = linkBox.transform.localPosition;
			localPosition2.y = bodyLinkY;
			linkBox.transform.localPosition = localPosition2;
			int bodyBgHeight = 55 + topHeight + 24 + bodyHeight + 24 + 64 + 24;
			Vector3 localScale2 = ((Component)bg).transform.localScale;
			localScale2.y = bodyBgHeight;
			((Component)bg).transform.localScale = localScale2;
			return;
		}
		// The top text is short enough to leave a 24-unit gap plus the link height under it,
		// beside the picture. The link then sits in the picture's bottom 64 units. Example:
		// picHeight 200 and topHeight 100 give 100 < 112, so the link goes at y -191 and the
		// background height is 279.
		if ((float)topHeight < picHeight - 24f - 64f)
		{
			float picLinkY = -55f - picHeight + 64f;
			Vector3 localPosition3 = linkBox.transform.localPosition;
			localPosition3.y = picLinkY;
			linkBox.transform.localPosition = localPosition3;
			float picBgHeight = 55f + picHeight + 24f;
			Vector3 localScale3 = ((Component)bg).transform.localScale;
			localScale3.y = picBgHeight;
			((Component)bg).transform.localScale = localScale3;
			return;
		}
		// Otherwise the link goes 24 units below the top text, and the background height is fixed
		// by the picture height plus the link area.
		float belowTextLinkY = ((Component)topText).transform.localPosition.y - (float)topHeight - 24f;
		Vector3 localPosition4 = linkBox.transform.localPosition;
		localPosition4.y = belowTextLinkY;
		linkBox.transform.localPosition = localPosition4;
		float belowTextBgHeight = 55f + picHeight + 24f + 64f + 24f;
		Vector3 localScale4 = ((Component)bg).transform.localScale;
		localScale4.y = belowTextBgHeight;
		((Component)bg).transform.localScale = localScale4;
	}
	
	public new void Update()
	{
		// Spins the loader at -120 degrees per second (2 degrees per frame at 60 fps), only while
		// it is shown.
		if (((Component)loader).gameObject.active)
		{
			float angle = ((Component)loader).transform.localRotation.eulerAngles.z + Time.deltaTime * -120f;
			Quaternion localRotation = ((Component)loader).transform.localRotation;
			Vector3 eulerAngles = localRotation.eulerAngles;
			eulerAngles.z = angle;
			localRotation.eulerAngles = eulerAngles;
			((Component)loader).transform.localRotation = localRotation;
		}
	}
}
