using UnityEngine;

/// <summary>
/// Keeps a legacy GUITexture the same size relative to the screen width. buttoncalculations takes
/// the inset size laid out for a reference page; afterwards Screen.width / ydashval is the width
/// and Screen.width / zval the height. Example: 200x100 on a 1280 page gives ydashval 6.4 and
/// zval 12.8, so on a 1280 wide screen the button stays 200x100.
/// </summary>
public static class Guitexscale
{
	public static float ydashval;
	public static float zval;

	public static void buttoncalculations(float buttonwidth, float buttonheight, int pageres, int minscreen)
	{
		float xval = buttonwidth / buttonheight;
		float xdashval = (buttonwidth * minscreen) / pageres;
		ydashval = minscreen / xdashval;
		zval = xval * ydashval;
	}
}
