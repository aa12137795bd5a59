using UnityEngine;
using UnityEngine.UI;

public class Levelstatus : MonoBehaviour
{
	public int levelnumber;

	public void Checklevelstatus()
	{
		// Level n (from 1) is usable when character n-1 of the saved string is '1'.
		string text = PlayerPrefs.GetString(Upgradepage.Totallevelsunlocked);
		base.GetComponent<Button>().interactable = this.levelnumber <= text.Length && text[this.levelnumber - 1] == '1';
	}
}
