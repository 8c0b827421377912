/*
 * Shows a text tile with a headline, body and permalink, setting the text through the UILabel on
 * the headline and body objects. A tap briefly highlights the background. callHome sends mainCon
 * the parent group id, this tile's ID, the permalink, and a constant true in the position where
 * the news tile sends whether its link layout is active.
 */
using System;
[Serializable]
public class GUIteaserPraevScript : UnityEngine.MonoBehaviour
{
	private mainControl mainCon;
	private GUIgroupScript parentScript;
	[UnityEngine.HideInInspector]
	public System.Int32 ID;
	public System.String permaLink;
	public UnityEngine.GameObject parentGroup;
	public UnityEngine.GameObject headline;
	public UnityEngine.GameObject body;
	public UIWidget bgBox;
	
	public GUIteaserPraevScript()
	{
	}
	
	public virtual void  Start()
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
		(headline.GetComponent("UILabel") as UILabel).text = tx;
	}
	
	public virtual void  setBodyText(System.String tx)
	{
		(body.GetComponent("UILabel") as UILabel).text = tx;
	}
	
	public virtual void  setPermaLink(System.String lnk)
	{
		permaLink = lnk;
	}
	
	public virtual System.String getPermaLink()
	{
		return permaLink;
	}
	
	public virtual void  hilite()
	{
		bgBox.color = new UnityEngine.Color(0.96F, 0.88F, 0.49F);
		Invoke("unHilite", 0.5F);
	}
	
	public virtual void  unHilite()
	{
		bgBox.color = UnityEngine.Color.white;
	}
	
	public virtual void  callHome()
	{
		System.Int32 pid = (System.Int32)parentScript.getID();
		// Start must have run so that mainCon and parentScript are set.
		mainCon.SendMessage("teaserClicked", new UnityScript.Lang.Array(new System.Object[] { gameObject, (System.Object)pid, (System.Object)getID(), (System.Object)getPermaLink(), (System.Object)true }));
	}
	
	public virtual void  Main()
	{
	}
}
