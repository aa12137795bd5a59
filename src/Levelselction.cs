/*
 * On Awake, stores itself in the static Obj; it also forwards the unlock-all-levels check to the
 * button it holds.
 */
using UnityEngine;

public class Levelselction : MonoBehaviour
{
	public static Levelselction Obj;

	public Camera Maincam;

	public Setlevelvalues _Setlevelstatus;

	public Checkunlockallbuttonstatus Unlockalllevelsbutton;

	private void Awake()
	{
		Levelselction.Obj = this;
	}

	public void CheckUnlockAllLevelsButton()
	{
		this.Unlockalllevelsbutton.CheckStats();
	}
}
