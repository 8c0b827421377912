/*
 * Shows or hides the paytable by switching its camera and fills its payout labels. updateTable
 * multiplies the bet by a fixed factor for each label pair, and setLabels splits each result
 * between a large label and a small label for the last two characters.
 */
#pragma warning disable 114

using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class bririvan_paytableScript : MonoBehaviour
{
	private bririvan_mainControl mainCon;

	public Camera cam;

	public UILabel label_1_5;

	public UILabel label_1_4;

	public UILabel label_1_3;

	public UILabel label_2_5;

	public UILabel label_2_4;

	public UILabel label_2_3;

	public UILabel label_3_5;

	public UILabel label_3_4;

	public UILabel label_3_3;

	public UILabel label_4_5;

	public UILabel label_4_4;

	public UILabel label_4_3;

	public UILabel label_5_5;

	public UILabel label_5_4;

	public UILabel label_5_3;

	public UILabel label_6_5;

	public UILabel label_6_4;

	public UILabel label_6_3;

	public UILabel label_1_5_s;

	public UILabel label_1_4_s;

	public UILabel label_1_3_s;

	public UILabel label_2_5_s;

	public UILabel label_2_4_s;

	public UILabel label_2_3_s;

	public UILabel label_3_5_s;

	public UILabel label_3_4_s;

	public UILabel label_3_3_s;

	public UILabel label_4_5_s;

	public UILabel label_4_4_s;

	public UILabel label_4_3_s;

	public UILabel label_5_5_s;

	public UILabel label_5_4_s;

	public UILabel label_5_3_s;

	public UILabel label_6_5_s;

	public UILabel label_6_4_s;

	public UILabel label_6_3_s;

	public virtual void Start()
	{
		mainCon = GameObject.Find("main").GetComponent("bririvan_mainControl") as bririvan_mainControl;
	}

	public virtual void show()
	{
		// Called during the paytable cross-fade; hide is called on the way back to the reels.
		cam.enabled = true;
	}

	public virtual void hide()
	{
		cam.enabled = false;
	}

	/// <summary>
	/// Rows run as name_5/_4/_3 triples with their own factors, e.g. bet 10 gives 5000, 500 and 50
	/// in the first row. The 1.5 factor is a float, so an odd bet gives a decimal, e.g. bet 3 gives
	/// "4.5".
	/// </summary>
	public virtual void updateTable(int bet)
	{
		setLabels(label_1_5, label_1_5_s, (bet * 500).ToString());
		setLabels(label_1_4, label_1_4_s, (bet * 50).ToString());
		setLabels(label_1_3, label_1_3_s, (bet * 5).ToString());
		setLabels(label_2_5, label_2_5_s, (bet * 200).ToString());
		setLabels(label_2_4, label_2_4_s, (bet * 20).ToString());
		setLabels(label_2_3, label_2_3_s, (bet * 5).ToString());
		setLabels(label_3_5, label_3_5_s, (bet * 100).ToString());
		setLabels(label_3_4, label_3_4_s, (bet * 15).ToString());
		setLabels(label_3_3, label_3_3_s, (bet * 5).ToString());
		setLabels(label_4_5, label_4_5_s, (bet * 50).ToString());
		setLabels(label_4_4, label_4_4_s, (bet * 10).ToString());
		setLabels(label_4_3, label_4_3_s, (bet * 3).ToString());
		setLabels(label_5_5, label_5_5_s, (bet * 20).ToString());
		setLabels(label_5_4, label_5_4_s, (bet * 5).ToString());
		setLabels(label_5_3, label_5_3_s, (bet * 1.5f).ToString());
		setLabels(label_6_5, label_6_5_s, (bet * 12).ToString());
		setLabels(label_6_4, label_6_4_s, (bet * 3).ToString());
		setLabels(label_6_3, label_6_3_s, bet.ToString());
	}

	/// <summary>
	/// Values longer than two characters split off their last two, e.g. "5000" gives "50" and "00",
	/// and "4.5" gives "4" and ".5". Shorter values go wholly into the small label and the large
	/// one is cleared, e.g. "50" gives "" and "50".
	/// </summary>
	private void setLabels(UILabel label, UILabel labelSmall, string value)
	{
		if (value.Length > 2)
		{
			label.text = value.Substring(0, value.Length - 2);
			labelSmall.text = value.Substring(value.Length - 2, 2);
		}
		else
		{
			label.text = string.Empty;
			labelSmall.text = value;
		}
	}
}
