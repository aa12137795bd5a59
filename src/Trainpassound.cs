/*
 * Plays the pass sound when a collider named Trainpasssoundtrigger enters, and rebinds the
 * animator at once and then every 45 seconds.
 */
using UnityEngine;

public class Trainpassound : MonoBehaviour
{
	public AudioSource Passsoundsource;

	public Animator _Thisanimator;

	private void Start()
	{
		base.InvokeRepeating("ResetAnim", 0f, 45f);
	}

	private void ResetAnim()
	{
		this._Thisanimator.Rebind();
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.transform.name == "Trainpasssoundtrigger")
		{
			this.Passsoundsource.Play();
		}
	}
}
