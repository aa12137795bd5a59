/*
 * Refreshes every level entry by calling Checklevelstatus on each Alllevelstatus element, which
 * the store calls after it rewrites saved level unlocks.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Setlevelvalues : MonoBehaviour
{
	public GameObject Parentobj;

	public int levelnumber;

	public Levelstatus[] Alllevelstatus;

	public bool Now;

	public Sprite Locked;

	public Sprite Unlocked;

	public Levelselction _Levelselectionref;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void CheckAlllevelstatus()
	{
		for (int i = 0; i < this.Alllevelstatus.Length; i++)
		{
			this.Alllevelstatus[i].Checklevelstatus();
		}
	}
}
