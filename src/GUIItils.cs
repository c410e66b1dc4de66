using UnityEngine;

/// <summary>
/// Finds the GUITexture on the active object of that name and resizes its inset for the current
/// screen, centred on the object's position, from a 1280x720 layout.
/// </summary>
public static class GUIItils
{
	public static GUITexture FindAndFit(string name)
	{
		GUITexture tex = GameObject.Find(name).GetComponent<GUITexture>();
		Guitexscale.buttoncalculations(tex.pixelInset.width, tex.pixelInset.height, 1280, 720);
		tex.pixelInset = new Rect(-(Screen.width / Guitexscale.ydashval) / 2, -(Screen.width / Guitexscale.zval) / 2, Screen.width / Guitexscale.ydashval, Screen.width / Guitexscale.zval);
		return tex;
	}
}
