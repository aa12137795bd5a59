using System;
using UnityEngine;
using Xunit;

public class BridgeTests : SceneTest
{
	/// <summary>
	/// Item ids of the three unlock offers that InAppController.ProcessPurchase tells apart; All
	/// unlocks both trains and levels.
	/// </summary>
	private const string Trains = "com.galvenix.traindrive2018free.unlockalltrains";
	private const string Levels = "com.galvenix.traindrive2018free.unlockalllevels";
	private const string All = "com.galvenix.traindrive2018free.unlockall";

	/// <summary>
	/// Splits printed output into its non-empty lines so whole call sequences can be compared in
	/// order.
	/// </summary>
	private static string[] Lines(string printed) => printed.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

	[Fact]
	public void MenuStartsOneBridgeWithTheReviewFlagAndTheSdkBound()
	{
		// Starting the scene runs Menupage.Start, which creates the bridge; its startup shows up
		// as this Java call.
		Assert.Contains("java: com.lanvaVia.decode.getNumber()", Printed(Start));
		Assert.Same(GameObject.Find("AMenu"), AMenu.mInstance.gameObject);
		AMenu.CreateInstance();
		Assert.Single(PlayerLoop.Objects, o => o.name == "AMenu");
		Assert.True(AMenu.mInstance.isReview());
		Assert.Equal(new[] { "java: SDKManagerClazz.exit()" }, Lines(Printed(AMenu.mInstance.showExit)));
		// showBanner makes no Java call in this state.
		Assert.Empty(Printed(() => AMenu.mInstance.showBanner(1, 2)));
	}

	[Fact]
	public void PayAsksTheSdkAndAnUnpaidOrderGrantsNothing()
	{
		Start();
		string printed = Printed(() => AMenu.mInstance.showDialogBuyGem(Trains));
		Assert.Equal(new[] { "java: SDKManagerClazz.pay(" + Trains + ", 10, 全部火车)" }, Lines(printed));
		Assert.Equal("", PlayerPrefs.GetString(Upgradepage.AlltrainsStatus));
		Assert.True(Scene.Store.Unlockalltrainsbutton.interactable);
	}

	[Fact]
	public void PaidOrderShowsTheToastAndUnlocksWhatWasBought()
	{
		Start();
		AMenu bridge = AMenu.mInstance;
		bridge.showDialogBuyGem(Levels);
		// onPaySuccess grants by itself: levels write 27 '1' characters, which by Levelstatus's
		// rule unlock levels 1 to 27, and leave trains untouched; trains then write 15.
		Assert.Contains("toast: 获得全部关卡", Printed(() => bridge.onPaySuccess(Levels)));
		Assert.Equal(new string('1', 27), PlayerPrefs.GetString(Upgradepage.Totallevelsunlocked));
		Assert.Equal("", PlayerPrefs.GetString(Upgradepage.AlltrainsStatus));

		bridge.onPaySuccess(Trains);
		Assert.Equal(new string('1', 15), PlayerPrefs.GetString(Upgradepage.AlltrainsStatus));

		// DeleteAll clears the earlier grants, so the combined item is seen to set both strings on
		// its own.
		PlayerPrefs.DeleteAll();
		Assert.Contains("toast: 获得全部火车和关卡", Printed(() => bridge.onPaySuccess(All)));
		Assert.Equal(new string('1', 15), PlayerPrefs.GetString(Upgradepage.AlltrainsStatus));
		Assert.Equal(new string('1', 27), PlayerPrefs.GetString(Upgradepage.Totallevelsunlocked));
	}

	[Fact]
	public void DailyFreeCoinsOncePerDay()
	{
		Start();
		PlayerPrefs.SetInt(Upgradepage.TotalCash, 500);
		Assert.True(AMenu.IsFreeGemAevalible());
		// Cash of 500 plus the 1000-coin daily reward gives 1500, which is saved and shown in both
		// cash texts; today's date and a count of 1 are saved, after which the reward is closed
		// for the day.
		Assert.Contains("toast: 获得1000金币", Printed(() => AMenu.mInstance.onRewardSuccess("com.galvenix.traindrive2018free.noads")));
		Assert.Equal(1500, PlayerPrefs.GetInt(Upgradepage.TotalCash));
		Assert.Equal("1500", Scene.Store._Storetext.text);
		Assert.Equal("1500", Scene.Upgrade._Cashtext.text);
		Assert.Equal(AMenu.getTodayDate(), PlayerPrefs.GetString("free_gem_25_date"));
		Assert.Equal(1, PlayerPrefs.GetInt("free_gem_25"));
		Assert.False(AMenu.IsFreeGemAevalible());

		// An older saved date reopens the reward, and the check itself resets the count to 0.
		PlayerPrefs.SetString("free_gem_25_date", "20000101");
		Assert.True(AMenu.IsFreeGemAevalible());
		Assert.Equal(0, PlayerPrefs.GetInt("free_gem_25"));
	}

	[Fact]
	public void AdRewardTypesTenAndElevenRewardOthersDoNothing()
	{
		Start();
		// Only the second comma-separated field decides: 10 and 11 show a toast and 12 prints
		// nothing; none of them changes the cash or the trains string.
		Assert.Contains("toast: 获得", Printed(() => AMenu.mInstance.onAdReward("1,10,0")));
		Assert.Contains("toast: 获得", Printed(() => AMenu.mInstance.onAdReward("2,11,3")));
		Assert.Empty(Printed(() => AMenu.mInstance.onAdReward("1,12,0")));
		Assert.Equal(0, PlayerPrefs.GetInt(Upgradepage.TotalCash));
		Assert.Equal("", PlayerPrefs.GetString(Upgradepage.AlltrainsStatus));
	}

	[Fact]
	public void AdsGoToTheBoundAdManagerExitAndOrdersToTheSdk()
	{
		// off_ctr is set before Start, when the bridge is created; the six calls must then reach
		// Java in call order, one line each, ads to the ad manager class and exit and patchOrder
		// to the SDK class.
		AMenu.off_ctr = true;
		Start();
		AMenu bridge = AMenu.mInstance;
		string printed = Printed(() =>
		{
			bridge.showInterstitial(1, 2);
			bridge.showVideo(3, 4);
			bridge.showBanner(5, 6);
			bridge.hideBanner();
			bridge.showExit();
			bridge.patchOrder();
		});
		Assert.Equal(new[]
		{
			"java: AdMangerClazz.showIAd(1, 2)", "java: AdMangerClazz.showVideoAd(3, 4)", "java: AdMangerClazz.initBanner(5, 6)",
			"java: AdMangerClazz.hideBanner()", "java: SDKManagerClazz.exit()", "java: SDKManagerClazz.patchOrder()"
		}, Lines(printed));
	}

	[Fact]
	public void PricesHintsAndGemNumbersWithTheirDefaults()
	{
		Start();
		AMenu bridge = AMenu.mInstance;
		string[] items = { Trains, Levels, All, "com.iap.money100" };
		// Unlock offers cost 10, 10 and 15, and money100 costs 6 with no hint; the price strings
		// add a suffix, and the money100 pack counts 300 gems.
		Assert.Equal(new[] { 10, 10, 15, 6 }, Array.ConvertAll(items, bridge.getPrice));
		Assert.Equal(new[] { "10元", "10元", "15元", "6元" }, Array.ConvertAll(items, bridge.getPriceStr));
		Assert.Equal(new[] { "全部火车", "全部关卡", "全部火车和关卡", null }, Array.ConvertAll(items, bridge.getHint));
		string[] packs = { "com.iap.money200", "com.iap.money400", "com.iap.money800", "com.iap.money1600", "com.iap.money100" };
		Assert.Equal(new[] { 1000, 2500, 5500, 20000, 300 }, Array.ConvertAll(packs, bridge.getGemNum));
	}

	[Fact]
	public void FreeSpFiveTimesADayCountResetOnANewDay()
	{
		// Runs without Start, since these checks are static. With nothing saved the item is free;
		// on today's date a count of 4 still allows it and 5 stops it; an older date resets the
		// count to 0.
		Assert.True(AMenu.IsFreeSPAevalible());
		PlayerPrefs.SetString("free_sp_date", AMenu.getTodayDate());
		PlayerPrefs.SetInt("free_sp", 4);
		Assert.True(AMenu.IsFreeSPAevalible());
		PlayerPrefs.SetInt("free_sp", 5);
		Assert.False(AMenu.IsFreeSPAevalible());

		PlayerPrefs.SetString("free_sp_date", "20000101");
		Assert.True(AMenu.IsFreeSPAevalible());
		Assert.Equal(0, PlayerPrefs.GetInt("free_sp"));
	}

	[Fact]
	public void ToastThroughTheUiThreadAndLogToConsoleAndAndroid()
	{
		Start();
		string[] toast = Lines(Printed(() => AMenu.showToast("hi")));
		Assert.Contains("java: currentActivity.runOnUiThread(UnityEngine.AndroidJavaRunnable)", toast);
		Assert.Equal("toast: hi", toast[^1]);
		Assert.Equal(new[] { "hello", "java: android.util.Log.e(hawk, hello)", "E/hawk: hello" }, Lines(Printed(() => AMenu.LogString("hello"))));
	}
}
