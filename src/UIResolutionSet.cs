using UnityEngine;

public class UIResolutionSet
{
	// Layouts are made for a 16:9 screen; values are scaled by the real aspect ratio against it.
	public static float newPosX(float x)
	{
		return x * ((float)Screen.width / Screen.height) / (16f / 9f);
	}

	public static float newScaleValue(float value)
	{
		return value * ((float)Screen.width / Screen.height) / (16f / 9f);
	}
}
