using UnityEngine;

public class Menupage : MonoBehaviour
{
	public AudioSource Buttonsound;

	public AudioSource Bgsound;

	public AudioSource Selectionbuttonsound;

	public AudioSource Trainpassound1;

	public AudioSource Trainpasssound2;

	private void Start()
	{
		// The menu starts the bridge to the payment and ad SDK; nothing else does.
		AMenu.CreateInstance();
	}

	public void ButtonSoundNow()
	{
		this.Buttonsound.Play();
	}
}
