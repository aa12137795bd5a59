/*
 * Runs the store panel, which slides in from the left showing the saved cash total and slides out
 * to hand control to the upgrade or level-selection camera. Purchases credit coins to the
 * TotalCash preference. The unlock-all actions write full flag strings to preferences and refresh
 * the upgrade or level pages if they exist. Each time the panel is enabled, it greys out the
 * unlock buttons whose content is already fully unlocked. A static Obj field points at the most
 * recently awoken instance.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Storepage : MonoBehaviour
{
	public Upgradepage _Upgraderef;

	public Levelselction _Levelselectionref;

	public GameObject Upgradebackbtn;

	public GameObject Levelbackbtn;

	public Button Unlockalllevelbutton;

	public Button Unlockalltrainsbutton;

	public Button Unlockalllevelstrains;

	public Text unlocklevelstext;

	public Text unlocktrainstext;

	public Text unlocklevelstitletext;

	public Text unlocktrainstitletext;

	public Text Unlockalllevelstrainstext;

	public Text unlocklevelstrainstitletext;

	public Image unnlocklevelsimage;

	public Image unlocktrainsimg;

	public Image unlockalltrainslevels1;

	public Image unlockalltrainslevel2;

	public Menupage _Menupage;

	public Text _Storetext;

	public Text[] _Rewardtexts;

	public Text[] _Pricetexts;

	/// <summary>
	/// Coin amounts are indexed by purchase number, so Purchasesuccess(2) adds 100000, and any
	/// number outside 0 to 3 throws.
	/// </summary>
	private int[] Rewardvalues = new int[]
	{
		15000,
		50000,
		100000,
		200000
	};

	public bool IsIngame;

	public static Storepage Obj;

	private void Awake()
	{
		Storepage.Obj = this;
		// In-game instances stay active, and elsewhere the panel starts hidden until
		// ShowStorepage.
		if (!this.IsIngame)
		{
			base.gameObject.SetActive(false);
		}
		this.Upgradebackbtn.SetActive(false);
		this.Levelbackbtn.SetActive(false);
		// When AMenu.off_ctr is false, label texts on specific children are overwritten; the
		// children are found by path and by the second match named Store1.
		if (!AMenu.off_ctr)
		{
			base.transform.FindChild("Store1 (4)/Text (1)").GetComponent<Text>().text = "10元";
			base.transform.FindChild("Store1 (5)/Text (1)").GetComponent<Text>().text = "10元";
			base.transform.FindChild("Store1 (6)/Text (1)").GetComponent<Text>().text = "15元";
			AMenu.FindChildren(base.transform, "Store1")[1].FindChild("Text (1)").GetComponent<Text>().text = "领取";
			AMenu.FindChildren(base.transform, "Store1")[1].FindChild("Text").GetComponent<Text>().text = "免费金币";
		}
	}

	public void ShowStorepage()
	{
		// Activating the panel fires OnEnable, which refreshes the unlock buttons before the
		// slide-in.
		base.gameObject.SetActive(true);
		iTween.MoveFrom(base.gameObject, iTween.Hash(new object[]
		{
			"x",
			-1500,
			"time",
			0.15,
			"easetype",
			"linear",
			"islocal",
			true
		}));
		this.ShowCashNow();
	}

	private void OnEnable()
	{
		this.Checkpurchasebuttonstatus();
	}

	public void ShowUpgradePage()
	{
		iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
		{
			"x",
			-1500,
			"time",
			0.15,
			"easetype",
			"linear",
			"islocal",
			true
		}));
		// The panel is disabled only after the 0.15 second tween, while the camera for the next
		// page is enabled right away.
		base.Invoke("Disableit", 0.15f);
		this._Upgraderef._Upgradecam.enabled = true;
		this._Menupage.ButtonSoundNow();
	}

	public void ShowLevelSelectionpage()
	{
		iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
		{
			"x",
			-1500,
			"time",
			0.15,
			"easetype",
			"linear",
			"islocal",
			true
		}));
		base.Invoke("Disableit", 0.15f);
		this._Levelselectionref.Maincam.enabled = true;
		this._Menupage.ButtonSoundNow();
	}

	private void Disableit()
	{
		// Resetting the position undoes the slide-out so the next MoveFrom ends at the resting
		// spot.
		base.transform.localPosition = Vector3.zero;
		this.Upgradebackbtn.SetActive(false);
		this.Levelbackbtn.SetActive(false);
		base.gameObject.SetActive(false);
	}

	public void PurchaseItem(int Number)
	{
		this._Menupage.ButtonSoundNow();
	}

	public void ShowCashNow()
	{
		// GetInt returns 0 when no cash has been saved yet.
		this._Storetext.text = string.Empty + PlayerPrefs.GetInt(Upgradepage.TotalCash);
	}

	public void Purchasesuccess(int Number)
	{
		Storepage.Addcoins(this.Rewardvalues[Number]);
		this.ShowCashNow();
	}

	public void UnlockallTrains()
	{
		PlayerPrefs.SetString(Upgradepage.AlltrainsStatus, "111111111111111");
		this.Checkpurchasebuttonstatus();
		if (Upgradepage.Obj)
		{
			Upgradepage.Obj.CheckUnlockallbutton();
		}
	}

	public void UnlockallLevels()
	{
		// Builds a string of 27 '1' flags, one per level, which matches the threshold of 27
		// checked in Checkpurchasebuttonstatus.
		string text = string.Empty;
		for (int i = 0; i < 27; i++)
		{
			text += "1";
		}
		PlayerPrefs.SetString(Upgradepage.Totallevelsunlocked, text);
		this.Checkpurchasebuttonstatus();
		if (Levelselction.Obj)
		{
			Levelselction.Obj.CheckUnlockAllLevelsButton();
			Levelselction.Obj._Setlevelstatus.CheckAlllevelstatus();
		}
	}

	public static void Addcoins(int coins)
	{
		// Reads the saved total, adds to it and writes it back, so 500 saved plus 15000 stores
		// 15500.
		PlayerPrefs.SetInt(Upgradepage.TotalCash, PlayerPrefs.GetInt(Upgradepage.TotalCash) + coins);
	}

	public void Checkpurchasebuttonstatus()
	{
		int unlockedTrains = 0;
		char[] trains = PlayerPrefs.GetString(Upgradepage.AlltrainsStatus).ToCharArray();
		for (int i = 0; i < trains.Length; i++)
		{
			char c = trains[i];
			if (c == '1')
			{
				unlockedTrains++;
			}
		}
		// default(Color) is transparent black, so this gives black at half opacity.
		Color greyedOut = default(Color);
		greyedOut.a = 0.5f;
		// Buttons are only disabled here and never re-enabled, so state from an earlier call
		// persists.
		if (unlockedTrains >= 15)
		{
			this.Unlockalltrainsbutton.interactable = false;
			this.unlocktrainsimg.color = greyedOut;
			this.unlocktrainstext.color = greyedOut;
			this.unlocktrainstitletext.color = greyedOut;
		}
		int unlockedLevels = 0;
		char[] levels = PlayerPrefs.GetString(Upgradepage.Totallevelsunlocked).ToCharArray();
		for (int j = 0; j < levels.Length; j++)
		{
			char c = levels[j];
			if (c == '1')
			{
				unlockedLevels++;
			}
		}
		if (unlockedLevels >= 27)
		{
			this.Unlockalllevelbutton.interactable = false;
			this.unlocklevelstext.color = greyedOut;
			this.unnlocklevelsimage.color = greyedOut;
			this.unlocklevelstitletext.color = greyedOut;
		}
		// The combined offer is greyed only when both single offers are already disabled.
		if (!this.Unlockalllevelbutton.interactable && !this.Unlockalltrainsbutton.interactable)
		{
			this.Unlockalllevelstrains.interactable = false;
			this.Unlockalllevelstrainstext.color = greyedOut;
			this.unlockalltrainslevel2.color = greyedOut;
			this.unlockalltrainslevels1.color = greyedOut;
			this.unlocklevelstrainstitletext.color = greyedOut;
		}
	}
}
