/*
 * Hides this object once enough unlock flags in a saved PlayerPrefs string are set to '1',
 * rechecking each time it is enabled; Noads does nothing here.
 */
using UnityEngine;

public class Checkunlockallbuttonstatus : MonoBehaviour
{
    public enum Buytype { Levels, Trains, Noads };
    public Buytype _buytyepe;

    void OnEnable()
    {
        CheckStats();
    }
    public void CheckStats()
    {
        if (_buytyepe == Buytype.Trains)
        {
            int unlockedCount = 0;
            // An unset key returns an empty string, so the count stays 0 and the object remains
            // visible.
            foreach (char s in PlayerPrefs.GetString(Upgradepage.AlltrainsStatus).ToCharArray())
            {
                if (s == '1')
                {
                    unlockedCount = unlockedCount + 1;
                }
            }
            // Counts '1' characters anywhere in the string, so "101" counts 2.
            if (unlockedCount >= 15)
            {
                this.gameObject.SetActive(false);
            }
        }
        if (_buytyepe == Buytype.Levels)
        {
            int unlockedCount = 0;
            foreach (char s in PlayerPrefs.GetString(Upgradepage.Totallevelsunlocked).ToCharArray())
            {
                if (s == '1')
                {
                    unlockedCount = unlockedCount + 1;
                }
            }
            // Levels use the same count with a threshold of 27.
            if (unlockedCount >= 27)
            {
                this.gameObject.SetActive(false);
            }
        }
    }

    public void PurchaseItem(int Number)
    {
    }
}
