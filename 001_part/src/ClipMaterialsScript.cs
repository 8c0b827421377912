using System;
using UnityEngine;

/// <summary>
/// Sits on a page's clipping panel and clips materials that are not NGUI widgets (the games-info
/// pictures) like the panel clips its widgets: ApplyMaterials hands the panel's clip range to the
/// renderer's material.
/// </summary>
[Serializable]
public class ClipMaterialsScript : MonoBehaviour
{
	public UIPanel panel;
	
	public void ApplyMaterials(Renderer target)
	{
		target.sharedMaterial.SetVector("_ClipRange", panel.clipRange);
	}
}
