/*
 * Shares a screenshot to Facebook and saves screenshots locally, driving native Android dialogs
 * and toasts through AdsHandler. The Facebook path runs in sequence: CallFBInit, then
 * OnInitComplete, which logs in and hides the buttons, then LoginCallback, which starts
 * TakeScreenshot once logged in, then Callback, which handles the upload result and logs out. The
 * local path is CaptureScreen, which hides the buttons, and screenShotCapture, which saves the
 * photo and shows them again. Both paths rely on Start having stored the button group in
 * GameManager.finalbtns.
 */
using UnityEngine;
using System.Collections;
using System;

public class FSCMainScript : MonoBehaviour {
	private static FSCMainScript instance;
	
	/// <summary>
	/// Looks up the component once with FindObjectOfType and caches it; stays null if none exists
	/// in the scene, so later calls search again.
	/// </summary>
	public static FSCMainScript Instance {
		get {
			if(instance==null){
				instance = (FSCMainScript)FindObjectOfType(typeof(FSCMainScript));
			}
			return instance;

		}
	}
	private GameObject BtnReplay;
	private GameObject BtnCapture;
	private GameObject BtnFacebook;
	private Vector3 screenPoint;
	private Vector3 offset;


	// Use this for initialization
	void Start () {

		// disableButtons and enableButtons toggle this stored object, so they throw if Start has
		// not run or no "fb_btns" object exists.
		GameManager.Instance.finalbtns= GameObject.Find("fb_btns");
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	public void FacebookButtonUp () {
		Debug.Log("hello");
		// Slides the button group and the dialog aside; the dialog's x of -8.94 is the same value
		// cross in MainMenuScene uses to move it out of view.
		iTween.MoveTo(GameObject.Find("fb_btns"), iTween.Hash("x", -2.88, "speed", 5f));
		iTween.MoveTo(GameObject.Find("fb_dialog"), iTween.Hash("x", -8.94f, "speed", 5.5f, "time", 0.5f));
		AdsHandler.Instance.loadAndroidNative ();
		AdsHandler.Instance.obj.Call ("isNetworkOnline");
		FlurryAgent.Instance.logEvent("facebook");
		AdsHandler.Instance.LogEventGoogleAnalytic ("facebook");
	}

	public void CaptureButtonUp () {

		Debug.Log("hello");
		CaptureScreen();
	}


	public string ApiQuery = string.Empty;

	private void CallFBInit() {
		FB.Init(OnInitComplete, OnHideUnity, null);
	}

	private void OnInitComplete() {
		Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
		CallFBLogin();
		disableButtons();
	}
	
	private void OnHideUnity(bool isGameShown) {

		Debug.Log("Is game showing? " + isGameShown);
	}
	

	private void CallFBLogin () {
		// Requests the email and publish_actions permissions; the upload in TakeScreenshot posts
		// to me/photos.
		FB.Login("email,publish_actions", LoginCallback);
	}
	private void LoginCallback(FBResult result) {
		// enableButtons runs on both branches, so the buttons hidden in OnInitComplete come back
		// whether or not login succeeded.
		if (FB.IsLoggedIn) {
			StartCoroutine(TakeScreenshot());
			AdsHandler.Instance.obj.Call ("showWaitDialog");
			enableButtons();
		} else {
			enableButtons();
			Debug.Log("The use is not logged in properly **");
		}
		Debug.Log ("LoginCallback****** Called****");
	}
	
	private IEnumerator TakeScreenshot()
	{
		// ReadPixels copies the current framebuffer, so waiting for the end of the frame makes
		// sure the frame is fully rendered before it is read.
		yield return new UnityEngine.WaitForEndOfFrame();

		int width = Screen.width;
		int height = Screen.height;
		// RGB24 with no mipmaps matches a full-screen PNG capture that has no alpha channel.
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);

		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();

		byte[] screenshot = tex.EncodeToPNG();
		// The texture is destroyed right after encoding because the PNG bytes are all that the
		// upload needs.
		Destroy(tex);
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddBinaryData("image", screenshot, "InteractiveConsole.png");
		wwwForm.AddField("message", " Get the pirates recovered from the injuries with this exciting Pirate Doctor Game.  Download now for free and enjoy!\nhttps://play.google.com/store/apps/details?id=com.example.game");

		FB.API ("me/photos", Facebook.HttpMethod.POST, Callback , wwwForm);
	}	


	private void Callback(FBResult result) {

		AdsHandler.Instance.loadAndroidNative ();
		AdsHandler.Instance.obj.Call ("hideWaitDialog");
		// Logs out before checking the result, so every upload, failed or not, ends the Facebook
		// session.
		CallFBLogout ();
		
		if (result.Error != null) {
			Debug.Log ("Error Response:\n" + result.Error);
		}
		else if (!ApiQuery.Contains("/picture"))
		{
			Debug.Log ("Success Response:\n" + result.Text);
			AdsHandler.Instance.loadAndroidNative ();
			AdsHandler.Instance.obj.Call ("showToast","Photo posted successfully !");
			
			// Counts successful posts down from the stored value, e.g. 1 becomes 0 and unlocks; a
			// default of 0 becomes -1, skips the unlock and keeps falling.
			PlayerPrefs.SetInt("fb_dialog", PlayerPrefs.GetInt("fb_dialog",0) - 1);
			if (PlayerPrefs.GetInt("fb_dialog",0) == 0) {
				Utils.unlockNailcolor();
				AdsHandler.Instance.obj.Call ("showToast", "Character 3 Unlocked Successfully!");
			}

		}
		else
		{
			Debug.Log ("Success Response:\n");
		}
	}

	private void CallFBLogout() {
		FB.Logout();
	}
	public void disableButtons(){
		GameManager.Instance.finalbtns.SetActive(false);
	}
	public void enableButtons(){
		GameManager.Instance.finalbtns.SetActive(true);
	}
	public void CaptureScreen(){
		Debug.Log("hello");
		disableButtons ();
		AdsHandler.Instance.loadAndroidNative ();
		AdsHandler.Instance.obj.Call ("showProgressDialog");
		FlurryAgent.Instance.logEvent("Capture");
		string screenShotName = "screenshot.png";
		// The relative file name is written by Unity, and the following log shows the
		// persistentDataPath that screenShotCapture passes to the native savePhoto call.
		Application.CaptureScreenshot(screenShotName);
		Debug.Log("Application Data-->"+Application.persistentDataPath);
	}

	public void screenShotCapture(){
		// Re-enables the buttons that CaptureScreen disabled, so this must run after a capture or
		// they stay hidden.
		Debug.Log ("call back  of capture screenshot");
		AdsHandler.Instance.loadAndroidNative ();
		AdsHandler.Instance.obj.Call ("savePhoto", Application.persistentDataPath);
		enableButtons();
		AdsHandler.Instance.loadAndroidNative ();
		AdsHandler.Instance.obj.Call ("showToast","Wallpaper personalized successfully !");
	}


	private void ResetAccScene(){
		// GameObject.Find returns null when a name is missing, so each line throws unless all four
		// particle objects exist.
		GameObject.Find ("ParticleFirst").GetComponent<ParticleSystem>().Stop ();
		
		GameObject.Find ("ParticleSecond").GetComponent<ParticleSystem>().Stop ();
		
		GameObject.Find ("ParticleThird").GetComponent<ParticleSystem>().Stop ();
		
		GameObject.Find ("ParticleFourth").GetComponent<ParticleSystem>().Stop ();
		
	}
}
