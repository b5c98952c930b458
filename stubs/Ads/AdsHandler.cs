// Stand-in for the game's ad and analytics bridge (AdsHandler, AdsController): each call prints one line
// `ads: ...` of what it would send, and does nothing else.
using UnityEngine;

public class AdsHandler
{
	static AdsHandler instance;

	public static AdsHandler Instance => instance ??= new AdsHandler();

	// The Android object that loadAndroidNative makes.
	public AndroidJavaObject obj;

	internal static void Reset()
	{
		instance = null;
	}

	public void loadAndroidNative()
	{
		obj = new AndroidJavaClass("com.plum.ads.AdsClass").GetStatic<AndroidJavaObject>("_instance");
	}

	public void LogScreenGoogleAnalytic(string screen) => Engine.Print("ads: analytics screen " + screen);
	public void LogEventGoogleAnalytic(string name) => Engine.Print("ads: analytics event " + name);
	public void StartGoogleAnalyticSession() => Engine.Print("ads: analytics session start");
	public void EndGoogleAnalyticSession() => Engine.Print("ads: analytics session end");
	public void VisibleAdmob() => Engine.Print("ads: admob banner shown");
	public void HideAdmob() => Engine.Print("ads: admob banner hidden");
	public void LoadPlumMoreFun() => Engine.Print("ads: more fun");
}

public static class AdsController
{
	public static void ShowAdmobManullay() => Engine.Print("ads: admob interstitial");
	public static void ShowHeyzapManually() => Engine.Print("ads: heyzap interstitial");
	public static void ShowChartboostManually() => Engine.Print("ads: chartboost interstitial");
}
