/*
 * Runs the settings panel, which starts hidden, slides in from the right when shown and slides
 * back out before deactivating. The mute state is a static flag shared by every instance, and
 * toggling it swaps the icon pair and mutes the menu's audio sources.
 */
using UnityEngine;

public class Settingspage : MonoBehaviour
{
	public static bool isMute;

	public Menupage _Menupage;

	public GameObject Unmutetex;

	public GameObject Mutetex;

	private void Awake()
	{
		base.gameObject.SetActive(false);
	}

	public void ShowSettingsPage()
	{
		base.gameObject.SetActive(true);
		iTween.MoveFrom(base.gameObject, iTween.Hash(new object[]
		{
			"x",
			1500,
			"time",
			0.15,
			"easetype",
			"linear",
			"islocal",
			true
		}));
		this.CheckMuteStatus();
	}

	public void ShowMenu()
	{
		iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
		{
			"x",
			1500,
			"time",
			0.15f,
			"easetype",
			"linear",
			"islocal",
			true
		}));
		// Deactivation waits the same 0.15 seconds as the tween so that the slide-out finishes
		// first.
		base.Invoke("Disableit", 0.15f);
		this._Menupage.ButtonSoundNow();
	}

	private void Disableit()
	{
		// Resetting to zero lets the next MoveFrom slide back to the resting position.
		base.transform.localPosition = Vector3.zero;
		base.gameObject.SetActive(false);
	}

	public void Mutenow()
	{
		if (Settingspage.isMute)
		{
			Settingspage.isMute = false;
		}
		else
		{
			Settingspage.isMute = true;
		}
		this.CheckMuteStatus();
		this._Menupage.Buttonsound.mute = Settingspage.isMute;
		this._Menupage.Bgsound.mute = Settingspage.isMute;
		this._Menupage.Selectionbuttonsound.mute = Settingspage.isMute;
		this._Menupage.Trainpassound1.mute = Settingspage.isMute;
		this._Menupage.Trainpasssound2.mute = Settingspage.isMute;
		this._Menupage.ButtonSoundNow();
	}

	/// <summary>
	/// Mutetex is shown while sound is on, and Unmutetex while sound is muted.
	/// </summary>
	private void CheckMuteStatus()
	{
		this.Mutetex.SetActive(true);
		this.Unmutetex.SetActive(false);
		if (Settingspage.isMute)
		{
			this.Mutetex.SetActive(false);
			this.Unmutetex.SetActive(true);
		}
	}

	public void Subscribenow()
	{
	}
}
