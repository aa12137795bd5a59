/*
 * Walknow moves this object to Target's world position over Walktime seconds with linear easing
 * through iTween.
 */
using UnityEngine;

public class Charactermove : MonoBehaviour
{
	public int Level;

	public Transform Target;

	public float Walktime;

	public void Walknow()
	{
		iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
		{
			"position",
			this.Target.position,
			"time",
			this.Walktime,
			"easetype",
			"linear"
		}));
	}
}
