/*
 * Checks the store page: how it starts and labels its offers, its slide from x -1500 to 0 and back
 * out, and coin packs adding to the saved cash. It also checks the unlock offers, which save
 * strings of ones and grey out at 0.5 alpha once 15 train or 27 level ones are saved. Each action
 * is called directly and timed with PlayerLoop runs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests : SceneTest
{
	/// <summary>
	/// Reads the text of a descendant found by a slash path under the store.
	/// </summary>
	private string Label(string path) => Scene.Store.transform.FindChild(path).GetComponent<Text>().text;

	[Fact]
	public void MenuStoreHidesAndLabelsItsOffersInGameStoreStays()
	{
		Start();
		Storepage store = Scene.Store;
		// After Start, the static Obj refers to this scene's store.
		Assert.Same(store, Storepage.Obj);
		Assert.False(store.gameObject.activeSelf);
		Assert.False(store.Upgradebackbtn.activeSelf);
		Assert.False(store.Levelbackbtn.activeSelf);
		Assert.Equal(new[] { "10元", "10元", "15元" }, new[] { "Store1 (4)", "Store1 (5)", "Store1 (6)" }.Select(item => Label(item + "/Text (1)")));
		// Several children share the name Store1, so the second is taken by order rather than by
		// path.
		Transform freecoins = store.transform.Cast<Transform>().Where(item => item.name == "Store1").ElementAt(1);
		Assert.Equal("领取", freecoins.FindChild("Text (1)").GetComponent<Text>().text);
		Assert.Equal("免费金币", freecoins.FindChild("Text").GetComponent<Text>().text);

		// A new scene marked in-game, with off_ctr set, keeps the store shown and its back button
		// hidden, and leaves the offer label empty.
		Scene = MenuScene.Build();
		Scene.Store.IsIngame = true;
		AMenu.off_ctr = true;
		Start();
		Assert.True(Scene.Store.gameObject.activeSelf);
		Assert.False(Scene.Store.Upgradebackbtn.activeSelf);
		Assert.Equal("", Label("Store1 (4)/Text (1)"));
	}

	[Fact]
	public void StoreSlidesInWithTheCashAndGreysOutOwnedOffers()
	{
		PlayerPrefs.SetInt(Upgradepage.TotalCash, 700);
		PlayerPrefs.SetString(Upgradepage.AlltrainsStatus, new string('1', 15));
		Start();
		Storepage store = Scene.Store;

		store.ShowStorepage();
		Assert.True(store.gameObject.activeSelf);
		// Showing places the store at -1500 and fills the cash text from the saved 700.
		Assert.Equal(-1500f, store.transform.localPosition.x);
		Assert.Equal("700", store._Storetext.text);
		// With 15 trains saved, only the trains offer is disabled; the level and combined offers
		// stay usable.
		Assert.False(store.Unlockalltrainsbutton.interactable);
		Assert.Equal(0.5f, store.unlocktrainsimg.color.a);
		Assert.True(store.Unlockalllevelbutton.interactable);
		Assert.True(store.Unlockalllevelstrains.interactable);
		PlayerLoop.Run(0.15f);
		Assert.Equal(0f, store.transform.localPosition.x);
	}

	[Fact]
	public void LeavingTheStoreHidesItAndEnablesThatPagesCamera()
	{
		Start();
		Storepage store = Scene.Store;
		store.ShowStorepage();
		store.Upgradebackbtn.SetActive(true);
		PlayerLoop.Run(0.2f);

		Assert.Contains("♪ Buttonsound", Printed(store.ShowUpgradePage));
		// The upgrade camera is enabled at once, before the store finishes sliding out over 0.15 s
		// and hides with its back button.
		Assert.True(Scene.Upgrade._Upgradecam.enabled);
		PlayerLoop.Run(0.1f);
		Assert.InRange(store.transform.localPosition.x, -1499f, -1f);
		PlayerLoop.Run(0.05f);
		Assert.False(store.gameObject.activeSelf);
		Assert.False(store.Upgradebackbtn.activeSelf);
		Assert.Equal(0f, store.transform.localPosition.x);

		store.ShowStorepage();
		store.Levelbackbtn.SetActive(true);
		PlayerLoop.Run(0.2f);
		// Leaving for levels works the same way and enables the levels page's main camera.
		store.ShowLevelSelectionpage();
		PlayerLoop.Run(0.15f);
		Assert.True(Scene.Levels.Maincam.enabled);
		Assert.False(store.gameObject.activeSelf);
		Assert.False(store.Levelbackbtn.activeSelf);
	}

	[Fact]
	public void CoinPacksAddTheirCoinsToTheSavedCash()
	{
		Start();
		int total = 0;
		int[] coins = { 15000, 50000, 100000, 200000 };
		for (int pack = 0; pack < coins.Length; pack++)
		{
			// Packs 0 to 3 add 15000, 50000, 100000 and 200000, so both the saved cash and the
			// shown text run 15000, 65000, 165000, 365000.
			Scene.Store.Purchasesuccess(pack);
			total += coins[pack];
			Assert.Equal(total, PlayerPrefs.GetInt(Upgradepage.TotalCash));
			Assert.Equal(total.ToString(), Scene.Store._Storetext.text);
		}
	}

	[Fact]
	public void UnlockAllTrainsSavesFifteenAndHidesTheUpgradeButton()
	{
		Start();
		Scene.Store.UnlockallTrains();
		Assert.Equal(new string('1', 15), PlayerPrefs.GetString(Upgradepage.AlltrainsStatus));
		Assert.False(Scene.Store.Unlockalltrainsbutton.interactable);
		Assert.Equal(0.5f, Scene.Store.unlocktrainstext.color.a);
		// Unlocking trains also hides the upgrade page's unlock-all button.
		Assert.False(Scene.Upgrade.Unlockalltrainsbutton.gameObject.activeSelf);
	}

	[Fact]
	public void UnlockAllLevelsSavesTwentySevenAndOpensEveryLevel()
	{
		Start();
		// Saving "000" first locks the levels, so the final check shows the unlock opening every
		// button.
		PlayerPrefs.SetString(Upgradepage.Totallevelsunlocked, "000");
		Scene.Levels._Setlevelstatus.CheckAlllevelstatus();

		Scene.Store.UnlockallLevels();
		Assert.Equal(new string('1', 27), PlayerPrefs.GetString(Upgradepage.Totallevelsunlocked));
		Assert.False(Scene.Store.Unlockalllevelbutton.interactable);
		Assert.False(Scene.Levels.Unlockalllevelsbutton.gameObject.activeSelf);
		Assert.All(Scene.Levels._Setlevelstatus.Alllevelstatus, level => Assert.True(level.GetComponent<Button>().interactable));
	}

	[Fact]
	public void OffersGreyOutAtFifteenTrainsAndTwentySevenLevelsCountingOnlyOnesTheCombinedOneWhenBoth()
	{
		Start();
		Storepage store = Scene.Store;
		// 14 ones plus other characters, and 26 ones plus a '2', both fall short, so both offers
		// stay usable.
		PlayerPrefs.SetString(Upgradepage.AlltrainsStatus, new string('1', 14) + "0x");
		PlayerPrefs.SetString(Upgradepage.Totallevelsunlocked, new string('1', 26) + "2");
		store.Checkpurchasebuttonstatus();
		Assert.True(store.Unlockalltrainsbutton.interactable);
		Assert.True(store.Unlockalllevelbutton.interactable);

		PlayerPrefs.SetString(Upgradepage.Totallevelsunlocked, "a" + new string('1', 27));
		store.Checkpurchasebuttonstatus();
		// With 27 ones the levels offer greys out, but the combined one still needs the trains
		// count met.
		Assert.False(store.Unlockalllevelbutton.interactable);
		Assert.True(store.Unlockalllevelstrains.interactable);

		PlayerPrefs.SetString(Upgradepage.AlltrainsStatus, "0" + new string('1', 15));
		store.Checkpurchasebuttonstatus();
		Assert.False(store.Unlockalltrainsbutton.interactable);
		// Fifteen ones after a leading '0' meet the trains count, so the combined offer now greys
		// out too.
		Assert.False(store.Unlockalllevelstrains.interactable);
		Assert.Equal(0.5f, store.unlockalltrainslevel2.color.a);
	}
}
