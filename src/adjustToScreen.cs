/*
 * Runs once when the object starts, passing its x position through UIResolutionSet.newPosX and,
 * depending on two flags, its x scale or both its x and y scale through
 * UIResolutionSet.newScaleValue.
 */
using UnityEngine;

public class adjustToScreen : MonoBehaviour
{
	public bool ShouldScale;

	public bool scalexy;

	private void Awake()
	{
	}

	private void Start()
	{
		// The x position is adjusted whatever the flags are, while y and z stay unchanged.
		base.transform.position = new Vector3(UIResolutionSet.newPosX(base.transform.position.x), base.transform.position.y, base.transform.position.z);
		// When both flags are set, ShouldScale wins and only x is scaled.
		if (this.ShouldScale)
		{
			base.transform.localScale = new Vector3(UIResolutionSet.newScaleValue(base.transform.localScale.x), base.transform.localScale.y, base.transform.localScale.z);
		}
		else if (this.scalexy)
		{
			base.transform.localScale = new Vector3(UIResolutionSet.newScaleValue(base.transform.localScale.x), UIResolutionSet.newScaleValue(base.transform.localScale.y), base.transform.localScale.z);
		}
	}
}
