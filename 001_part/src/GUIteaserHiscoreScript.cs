/*
 * Fills and shows a high-score tile that lists ten ranks. setBodyText splits a packed score string
 * and sends each part to the hiscoreItemScript on rank1 to rank10. LateUpdate shows the Container
 * only while the tile lies in its visible band. callHome reports a click to mainCon with the
 * parent group's id and this tile's ID. Start must have run before LateUpdate or callHome.
 */
using System;
[Serializable]
public class GUIteaserHiscoreScript : UnityEngine.MonoBehaviour
{
	private mainControl mainCon;
	private GUIgroupScript parentScript;
	[UnityEngine.HideInInspector]
	public System.Int32 ID;
	public UnityEngine.GameObject Container;
	public UnityEngine.GameObject parentGroup;
	public UnityEngine.GameObject headline;
	public UnityEngine.GameObject rank1;
	public UnityEngine.GameObject rank2;
	public UnityEngine.GameObject rank3;
	public UnityEngine.GameObject rank4;
	public UnityEngine.GameObject rank5;
	public UnityEngine.GameObject rank6;
	public UnityEngine.GameObject rank7;
	public UnityEngine.GameObject rank8;
	public UnityEngine.GameObject rank9;
	public UnityEngine.GameObject rank10;
	public UIWidget bgBox;
	
	public GUIteaserHiscoreScript()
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
		// Expects at least ten comma-separated entries, each in the form name@date@points; for
		// example, A@x@500 sends A, x and 500 to rank1. Fewer entries or fewer fields throw an
		// index exception, and entries after the tenth are ignored.
		System.String[] str = tx.Split(new Char[] { "," [0] });
		hiscoreItemScript target = null;
		for (System.Int32 i = 0; i < 10; i++)
		{
			System.String[] str2 = str[i].Split(new Char[] { "@" [0] });
			
			// Maps loop index 0 to rank1, and so on up to index 9 to rank10.
			switch (i)
			{
				case 0: 
					target = (rank1.GetComponent("hiscoreItemScript") as hiscoreItemScript);
					break;
				case 1: 
					target = (rank2.GetComponent("hiscoreItemScript") as hiscoreItemScript);
					break;
				case 2: 
					target = (rank3.GetComponent("hiscoreItemScript") as hiscoreItemScript);
					break;
				case 3: 
					target = (rank4.GetComponent("hiscoreItemScript") as hiscoreItemScript);
					break;
				case 4: 
					target = (rank5.GetComponent("hiscoreItemScript") as hiscoreItemScript);
					break;
				case 5: 
					target = (rank6.GetComponent("hiscoreItemScript") as hiscoreItemScript);
					break;
				case 6: 
					target = (rank7.GetComponent("hiscoreItemScript") as hiscoreItemScript);
					break;
				case 7: 
					target = (rank8.GetComponent("hiscoreItemScript") as hiscoreItemScript);
					break;
				case 8: 
					target = (rank9.GetComponent("hiscoreItemScript") as hiscoreItemScript);
					break;
				case 9: 
					target = (rank10.GetComponent("hiscoreItemScript") as hiscoreItemScript);
					break;
			}
			target.GetComponent("hiscoreItemScript").SendMessage("setName", (System.String)str2[0].ToString());
			target.GetComponent("hiscoreItemScript").SendMessage("setDate", (System.String)str2[1].ToString());
			target.GetComponent("hiscoreItemScript").SendMessage("setPoints", (System.String)str2[2].ToString());
		}
	}
	
	public virtual void  LateUpdate()
	{
		System.Single tmpY = parentScript.scrollGroup.localPosition.y + transform.localPosition.y;
		// The Container is active only while the offset lies strictly between -500 and 900: an
		// offset of 800 shows it and 900 hides it.
		if (!(tmpY <= -500) && !(tmpY >= 900))
			Container.SetActive(true);
		else
			Container.SetActive(false);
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
