using System;
using UnityEngine;

/// <summary>
/// One row of a high-score list.
/// </summary>
[Serializable]
public class hiscoreItemScript : MonoBehaviour
{
	public UILabel nameLabel;
	public UILabel dateLabel;
	public UILabel pointsLabel;
	
	public void setName(string tx)
	{
		nameLabel.text = tx;
	}
	
	public void setDate(string tx)
	{
		dateLabel.text = tx;
	}
	
	public void setPoints(string tx)
	{
		pointsLabel.text = tx;
	}
}
