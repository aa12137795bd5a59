using UnityEngine;

public class InAppController : MonoBehaviour
{
	public static InAppController instance;

	private void Awake()
	{
		InAppController.instance = this;
	}

	/// <summary>
	/// Grants a paid item; ids other than the three unlock offers grant nothing.
	/// </summary>
	public void ProcessPurchase(string itemId)
	{
		if ("com.galvenix.traindrive2018free.unlockalltrains".Equals(itemId) || "com.galvenix.traindrive2018free.unlockall".Equals(itemId))
		{
			Storepage.Obj.UnlockallTrains();
		}
		if ("com.galvenix.traindrive2018free.unlockalllevels".Equals(itemId) || "com.galvenix.traindrive2018free.unlockall".Equals(itemId))
		{
			Storepage.Obj.UnlockallLevels();
		}
	}
}
