/*
 * A single persistent MonoBehaviour links the game to Android Java classes for payment, ads, the
 * exit dialog, toasts and logging. CreateInstance builds it once and keeps it across scene loads.
 * It reads a number from a Java class to set ads_ctr and fetches the Java SDK handle, plus the ad
 * handle when off_ctr is set; the forwarding methods do nothing while those handles are null.
 * Purchases go out through showDialogBuyGem with an id, price and label. Java callbacks
 * (onPaySuccess, onAdReward) end in onRewardSuccess, which grants coins or passes the id to
 * InAppController. Daily limits keep a date string and a counter in PlayerPrefs.
 */
using UnityEngine;
using System;
using UnityEngine.Purchasing;
using System.Linq;
using UnityEngine.UI;
[AddComponentMenu("NGUI/Internal/AMenu")]
public class AMenu : MonoBehaviour
{

	public static AMenu mInstance;
	static public bool mRayDebug;

	public static Rect windowRect;

    public static bool XGQIsOk = false;
    public static bool XGQIsShow = false;
	public static Texture2D Bg3DM;
	/// <summary>
	/// Starts loading an image from StreamingAssets as soon as the class is initialised, before any
	/// instance exists.
	/// </summary>
	public static WWW BgwqWww = new WWW (Application.streamingAssetsPath + "/reward_btn.png");
	public static GUIStyle Bg3DMsy = new GUIStyle();
	public static string[] Bg3DMText;
	public static float[] Bg3DMA;
	public static float Bg3DMEndTime;
	public static float sttime;
	public static bool showLibao;

    /// <summary>
    /// Setting this to true while the game is running also creates the singleton; setting it to
    /// false only clears the flag and leaves any instance in place.
    /// </summary>
    static public bool debugRaycast { get { return mRayDebug; } set { mRayDebug = value; if (value && Application.isPlaying) CreateInstance(); } }
    static public void CreateInstance()
    {
        // This guard makes creation one-time, so later calls return without touching the Java side
        // again.
        if (mInstance == null)
        {
			
            GameObject go = new GameObject("AMenu");
            mInstance = go.AddComponent<AMenu>();
			// Keeps the object, and so the Java handles stored on mInstance, alive across scene
			// loads.
			DontDestroyOnLoad (go);
			// Uses real time, so the stamp ignores Time.timeScale and pauses.
			sttime = Time.realtimeSinceStartup;
			// A result of 0 sets ads_ctr, which isReview reports; any other value clears it.
			int ctr = new AndroidJavaClass("com.lanvaVia.decode").CallStatic<int>("getNumber");
			switch (ctr) {
			case 0:{
					ads_ctr = true;
					break;
				}
			default: {
					ads_ctr = false;
					break;
				}
			}
            // jc_ad is fetched only if off_ctr is already true at this point; otherwise the
            // interstitial, video, banner and hideBanner methods do nothing.
            if (off_ctr)
            {
                
				
                mInstance.jc_ad = new AndroidJavaClass("com.ads.ADApplication").GetStatic<AndroidJavaClass>("AdMangerClazz");
            }
            mInstance.jc_sdk = new AndroidJavaClass("com.ads.ADApplication").GetStatic<AndroidJavaClass>("SDKManagerClazz");
            // If a Java lookup above throws, these flags stay false, and because mInstance is
            // already set, a later call will not retry.
            exit_ctr = true;
            iap_ctr = true;
        }
    }
    static public void LogString(string text)
    {
        Debug.Log(text);
        // Also writes the text to the Android log at error level under a fixed tag, so it appears
        // in logcat.
        AndroidJavaClass Log = new AndroidJavaClass("android.util.Log");
        Log.CallStatic<int>("e", new object[2] { "hawk", text});
    }
    void Start()
    {
        
    }
    void Update()
    {
        
    }
    /// <summary>
    /// Unity calls this for every GUI event, so anything drawn by these two methods can run several
    /// times per frame.
    /// </summary>
    public void OnGUI()
    {
		DrawTranslator ();
        DrawXGQ(); 
    }
    /// <summary>
    /// Runs once before the class is first used: it sets the text style to size 18, white and
    /// centred, and sets Bg3DMEndTime to 20.
    /// </summary>
    static AMenu()
    {
        Bg3DMsy.fontSize = 18;
        Bg3DMsy.normal.textColor = Color.white;
        Bg3DMsy.alignment = TextAnchor.MiddleCenter;
        Bg3DMEndTime = 20f;
    }
	public void DrawTranslator()
	{
		
	}

    public void DrawXGQ()
    {
       
    }
    public void showDialogRevive()
    {

    }
    static public int current_ID;
    static public bool donotHidePanelOnYes = false;

    static public int current_reward_type = 0;
    public void showDialogAddAmmo()
    {

    }
    public void showDialogNotEnoughAmmo()
    {
        
    }
    public void showDialogFreeGem()
    { }
    public void onRewardFailed()
    {
		
    }
    static public bool isFirst = true;
    public void onRewardHodePannelOnly()
    {
       
    }
    /// <summary>
    /// Sends the id, the price from getPrice and the label from getHint to the Java pay method.
    /// Without jc_sdk nothing happens and no failure callback fires.
    /// </summary>
    public void showDialogBuyGem(string itemId)
    {
		if (jc_sdk!=null)
			jc_sdk.CallStatic("pay", new object[] { itemId, getPrice(itemId), getHint(itemId) });
    }
    /// <summary>
    /// Maps each of three product ids to a display label; any other id, including null, gives null.
    /// </summary>
    public string getHint(string itemId)
    {
        if ("com.galvenix.traindrive2018free.unlockalltrains".Equals(itemId))
        {
            return "全部火车";
        }
        if ("com.galvenix.traindrive2018free.unlockalllevels".Equals(itemId))
        {
            return "全部关卡";
        }
        if ("com.galvenix.traindrive2018free.unlockall".Equals(itemId))
        {
            return "全部火车和关卡";
        }
        return null;
    }
    public bool getRateResult()
    {
        return false;
    }

    public bool getRatePause()
    {
        return false;
    }

    public bool getRateBuy()
    {
        return false;
    }

    static public bool holdToAmmoFill = true;

    static public bool ads_ctr = false;
    static public bool exit_ctr = false;
    static public bool off_ctr = false;
    static public bool iap_ctr = false;
    static public Texture2D BtnMoreGame2Texture;
    static public WWW BtnMoreGame2Www = new WWW(Application.streamingAssetsPath + "/icon_more_game2.png");
    static public bool showMoreGame = false;
    //////////////广告
    AndroidJavaClass jc_ad;
    AndroidJavaClass jc_sdk;
    public void showDialogReviveVoppo()
    {
    }
    public bool isReview()
    {
		return ads_ctr;
    }
    public void showExit()
    {
		if (jc_sdk!=null)
			jc_sdk.CallStatic("exit");
    }
    /// <summary>
    /// Both the paid flow and the ad-reward flow end here. The noads id adds 1000 coins, records
    /// today's date, increments the counter that IsFreeGemAevalible reads, and refreshes the cash
    /// shown on both pages. Every other id shows a toast with its label and is passed to
    /// InAppController.
    /// </summary>
    public void onRewardSuccess(string itemId)
    {
        if ("com.galvenix.traindrive2018free.noads".Equals(itemId))
        {
            showToast("获得1000金币");
            Storepage.Addcoins(1000);
            // The date and the counter are written together, so the counter always belongs to the
            // stored day.
            PlayerPrefs.SetString("free_gem_25_date", getTodayDate());
            PlayerPrefs.SetInt("free_gem_25", PlayerPrefs.GetInt("free_gem_25",0)+1);
            Storepage.Obj.ShowCashNow();
            Upgradepage.Obj.ShowCashNow();
        }
        else
        {
            showToast("获得" + getHint(itemId));
            InAppController.instance.ProcessPurchase(itemId);
        }
    }
    public static bool isFirstRun;
    /// <summary>
    /// Returns the price for the pay call: 10 for trains or levels, 15 for both, and 6 for any
    /// other id.
    /// </summary>
    public int getPrice(string itemId)
    {

        if ("com.galvenix.traindrive2018free.unlockalltrains".Equals(itemId))
        {
            return 10;
        }
        if ("com.galvenix.traindrive2018free.unlockalllevels".Equals(itemId))
        {
            return 10;
        }
        if ("com.galvenix.traindrive2018free.unlockall".Equals(itemId))
        {
            return 15;
        }
        return 6;
    }
    public void showDialogAdsGem(string itemId)
    {

    }
    /// <summary>
    /// Allows one claim per local day. Example: if the stored date equals today and the counter is
    /// 1, then 1 &lt; 1 is false. On a new day the counter is reset to 0 and the method returns
    /// true.
    /// </summary>
    static public bool IsFreeGemAevalible()
    {
        if (PlayerPrefs.GetString("free_gem_25_date","").Equals(getTodayDate()))
        {
            return PlayerPrefs.GetInt("free_gem_25",0) < 1;
        }
        else
        {
            PlayerPrefs.SetInt("free_gem_25",0);
        }
        return true;
    }
    /// <summary>
    /// Example: the unlock-all id gives 15 followed by the currency suffix.
    /// </summary>
    public string getPriceStr(string itemId)
    {
        return getPrice(itemId) + "元";
    }
    /// <summary>
    /// Returns a fixed coin amount for each listed id, and 300 for any other id.
    /// </summary>
    public int getGemNum(string itemId)
    {
        if ("com.iap.money200".Equals(itemId))
        {
            return 1000;
        }
        if ("com.iap.money400".Equals(itemId))
        {
            return 2500;
        }
        if ("com.iap.money800".Equals(itemId))
        {
            return 5500;
        }
        if ("com.iap.money1600".Equals(itemId))
        {
            return 20000;
        }
        return 300;
    }
    //IapListener
    public void onPaySuccess(string itemId)
    {
        onRewardSuccess(itemId);
    }
    public void onPayFailed(string itemId)
    {
    }
    public void onPayCancelled(string itemId)
    {

    }
    public Texture libaoTexture;
    /// <summary>
    /// Expects at least three comma-separated numbers: source, type and index. Fewer parts throw
    /// IndexOutOfRangeException. A part that fails to parse becomes 0, because TryParse overwrites
    /// the -1 default. Example: "2,11,0" gives type 11 and calls onRewardSuccess with the money100
    /// id; types other than 10 and 11 do nothing.
    /// </summary>
    public void onAdReward(string strParams)
    {
        string[] arry = strParams.Split(',');
        int adfrom = -1;
        int adtype = -1;
        int adindex = -1;
        Int32.TryParse(arry[0], out adfrom);
        Int32.TryParse(arry[1], out adtype);
        Int32.TryParse(arry[2], out adindex);
        if (adtype == 10)
        {
            onRewardSuccess("com.iap.free25");
        }
        if (adtype == 11)
        {
            onRewardSuccess("com.iap.money100");
        }
    }
    /// <summary>
    /// Passes both numbers to the Java interstitial call; does nothing when jc_ad was never
    /// fetched.
    /// </summary>
    public void showInterstitial(int adfrom, int adindex)
    {
		if (jc_ad!=null)
			jc_ad.CallStatic("showIAd",new object[]{ adfrom,adindex});
    }
	public void showVideo(int adfrom, int adindex)
	{
		if (jc_ad!=null)
			jc_ad.CallStatic("showVideoAd",new object[]{ adfrom,adindex});
	}
    /// <summary>
    /// Passes both integers unchanged to the Java banner setup.
    /// </summary>
    public void showBanner(int arg0, int arg1)
    {
		if (jc_ad!=null)
			jc_ad.CallStatic("initBanner",new object[]{ arg0,arg1});
    }
    public void addListener()
    {
    }
    public void patchOrder()
    {
		if (jc_sdk!=null)
			jc_sdk.CallStatic("patchOrder");
    }
	/// <summary>
	/// Shows a short Android toast. It is built inside runOnUiThread because Android toasts must be
	/// created on the UI thread. str is converted there, so a null str fails when the runnable
	/// runs, not at this call.
	/// </summary>
	public static void showToast(System.Object str){
		AndroidJavaObject curActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");    
		AndroidJavaClass Toast = new AndroidJavaClass("android.widget.Toast");
		AndroidJavaObject context = curActivity.Call<AndroidJavaObject>("getApplicationContext", new object[0]);
		curActivity.Call("runOnUiThread", new AndroidJavaRunnable(delegate() {

			AndroidJavaObject javaString = new AndroidJavaObject("java.lang.String", new object[]{
				str.ToString()
			});
			AndroidJavaObject toast = Toast.CallStatic<AndroidJavaObject>("makeText", new object[]{
				context,
				javaString,
				Toast.GetStatic<int>("LENGTH_SHORT")
			});
			toast.Call("show");
		}));  
	}
	/// <summary>
	/// Returns the local date as eight digits of year, month and day. Equal strings mean the same
	/// calendar day, which is what both daily-limit checks compare.
	/// </summary>
	static public string getTodayDate ()
	{
		return DateTime.Today.ToString ("yyyyMMdd");
	}
    public void hideBanner()
    {
		if (jc_ad!=null)
			jc_ad.CallStatic("hideBanner");
    }

	/// <summary>
	/// Follows the same pattern as IsFreeGemAevalible but allows five claims per day. Example: 4
	/// claims today gives 4 &lt; 5, so true; a fifth claim makes it false.
	/// </summary>
	static public bool IsFreeSPAevalible()
	{
		if (PlayerPrefs.GetString("free_sp_date").Equals(getTodayDate())){
		    return PlayerPrefs.GetInt("free_sp",0)<5;
		}else{
			PlayerPrefs.SetInt("free_sp",0);
		}
		return true;
	}
	/// <summary>
	/// Collects tf and any descendants whose name matches exactly. GetComponentsInChildren includes
	/// tf itself and skips inactive objects. The result is an empty array when nothing matches.
	/// </summary>
	public static Transform[] FindChildren(Transform tf,string name){
		Transform[] ts = tf.GetComponentsInChildren<Transform>();
		Transform[] allAs = (from p in ts
		                     where p.name == name
		                     select p).ToArray();
		return allAs;
	}
}
