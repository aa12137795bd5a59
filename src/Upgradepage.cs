/*
 * Registers itself as Obj on Awake, writes the saved cash into its text and forwards the
 * unlock-all-trains check to its button; its static strings name the saved values.
 */
using UnityEngine;
using UnityEngine.UI;

public class Upgradepage : MonoBehaviour
{
	// PlayerPrefs keys shared by the pages.
	public static string AlltrainsStatus = "AlltrainsStatus";

	public static string Totallevelsunlocked = "Totallevelsunlocked";

	public static string TotalCash = "TotalCash";

	public static Upgradepage Obj;

	public Camera _Upgradecam;

	public Text _Cashtext;

	public Checkunlockallbuttonstatus Unlockalltrainsbutton;

	private void Awake()
	{
		Upgradepage.Obj = this;
	}

	public void ShowCashNow()
	{
		// An unsaved TotalCash reads as 0, so the text shows "0".
		this._Cashtext.text = string.Empty + PlayerPrefs.GetInt(Upgradepage.TotalCash);
	}

	public void CheckUnlockallbutton()
	{
		this.Unlockalltrainsbutton.CheckStats();
	}
}
