using UnityEngine;

/// <summary>
/// Converts x positions and scales laid out for a 1280x720 (16:9) screen to the current aspect
/// ratio: a wider screen spreads them out, a narrower one pulls them in.
/// </summary>
public static class UIResolutionSet
{
	const float designAspect = 1280f / 720f;

	public static float newPosX(float x)
	{
		return x * ((float)Screen.width / Screen.height) / designAspect;
	}

	public static float newScaleValue(float v)
	{
		return v * ((float)Screen.width / Screen.height) / designAspect;
	}
}
