using System;
using UnityEngine;

/// <summary>
/// Yes/no dialog: Show opens it with text; its yes and no buttons close it and send the answer
/// to the callback target's method as a bool.
/// </summary>
[Serializable]
public class DialogBoxScript : MonoBehaviour
{
	public UILabel label;
	public GameObject panel;
	public bool isActive;
	
	private GameObject mTarget;
	private string mMethod;
	
	public string text {
		get { return label.text; }
		set { label.text = value; }
	}
	
	public void SetDialogCallback(GameObject target, string method)
	{
		mTarget = target;
		mMethod = method;
	}
	
	public void Show()
	{
		isActive = true;
		panel.SetActive(true);
	}
	
	public void Yes()
	{
		answer(true);
	}
	
	public void No()
	{
		answer(false);
	}
	
	private void answer(bool flag)
	{
		if (!isActive)
			return;
		isActive = false;
		panel.SetActive(false);
		mTarget.SendMessage(mMethod, flag);
	}
}
