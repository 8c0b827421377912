/*
 * Loads a text resource from the "kiosk/" resources folder and splits it on '\n'. It stores every
 * line in dataArray, trimmed of surrounding whitespace, which also strips a trailing '\r' from
 * CRLF files.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class dataReader : MonoBehaviour
{
	[HideInInspector]
	public UnityScript.Lang.Array dataArray;
	
	public new void read(string path)
	{
		// Resources.Load returns null for a missing resource, and then reading txt.text throws.
		TextAsset txt = (TextAsset)Resources.Load(RuntimeServices.op_Addition("kiosk/", path), typeof(TextAsset));
		var lines = txt.text.Split("\n"[0]);
		var trimmedLines = new System.Collections.ArrayList();
		foreach (string line in lines)
		{
			trimmedLines.Add(line.Trim());
		}
		dataArray = (UnityScript.Lang.Array)(System.Array)trimmedLines.ToArray();
	}
}
