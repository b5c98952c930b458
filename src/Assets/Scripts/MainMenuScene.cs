/*
 * Runs the main menu scene by playing the intro animations and showing the first-run and rate-us
 * dialogs. It also sends the play, store, more-fun and gift actions to scene loads, native calls
 * and analytics. Start caches the scene objects that the later handlers use, and it chains
 * OnAnimationComplete through iTween's oncomplete callback. Dialogs are moved in and out of view
 * by tweening their x position.
 */
using UnityEngine;

public class MainMenuScene : MonoBehaviour {
	
	GameObject play,morefun,store,title, stars,sparkles,Btnclick;
	
	private bool isSeen;

	void Start () {

		// Shows the character dialog only on a first run with no plays recorded; the flag is then
		// set so it never shows again.
		if(PlayerPrefs.GetInt("play_count",0) <= 0 && !PlayerPrefsX.GetBool("isFirstTimeCharUnlocked",false))
		{
			iTween.MoveTo(GameObject.Find("character_dialog"), iTween.Hash("x", 0.02f, "speed", 5.5f, "time", 0.5f));
			PlayerPrefsX.SetBool("isFirstTimeCharUnlocked",true);
		}

		// Clearing rateusOnce limits the check to one menu visit; rating_dialog values 0, 3 and 6
		// show the dialog, while 1 and 2 do not.
		if(GameManager.Instance.rateusOnce)
		{
			GameManager.Instance.rateusOnce = false;

			if (PlayerPrefs.GetInt ("rating_dialog", 0) % 3 == 0) {

					ShowRateUsDialog ();
			}
		}
		GameManager.Instance.i_SceneNo = 1;
		Btnclick = GameObject.Find("btnpress");
		play = GameObject.Find("play");
		morefun = GameObject.Find("morefun");
		store = GameObject.Find("store");
		stars = GameObject.Find("tacos");
		
		stars.GetComponent<ParticleSystem>();
		// A sorting order of 11 draws the particles above sprites with lower orders.
		stars.renderer.sortingOrder=11;
		
		// When this tween ends, iTween invokes OnAnimationComplete on this object by name, so the
		// method can stay private but must keep that exact name.
		iTween.MoveTo(GameObject.Find ("moving"), iTween.Hash ("y", 4.75, "speed", 8f, "time",.5f,  "oncomplete", "OnAnimationComplete",       "oncompletetarget", transform.gameObject));
		
		
		iTween.RotateTo (morefun, iTween.Hash ("z", 10, "speed", 10f, "time", 1f , "loopType", iTween.LoopType.pingPong));

		AdsHandler.Instance.VisibleAdmob ();

		AdsController.ShowHeyzapManually();

	}
	
	
	private void OnAnimationComplete(){
		
		Utils.ZoomInOutModifier(play, 0.5F, 1.1f, 1.1f, 1.1f);
		
	    Utils.ZoomInOutModifier(GameObject.Find("gift"), 0.7F, 1.1f, 1.1f, 1.1f);
		
		iTween.MoveTo (play, iTween.Hash ("x",-0.05f, "speed", 8f, "time", 0.5f, "easeType" ,iTween.EaseType.easeOutBounce,       "oncompletetarget", transform.gameObject));
		iTween.MoveTo (morefun, iTween.Hash ("x", -0.02f, "speed", 8f, "time", 0.5f, "easeType" ,iTween.EaseType.easeInBounce,       "oncompletetarget", transform.gameObject));
		// MoveFrom starts the ship 2.34 on y and ping-pongs it forever in a linear loop.
		iTween.MoveFrom (GameObject.Find ("ship"), iTween.Hash ("y", -2.34, "time",3.0f , "easeType" ,iTween.EaseType.linear, "loopType" , iTween.LoopType.pingPong));

	}
	
	private void OnDragon(){

	}
	void Update () {

		if(Application.platform == RuntimePlatform.Android){
			if(Input.GetKeyDown(KeyCode.Escape)){
			
				AdsHandler.Instance.loadAndroidNative();
				// The native alert receives "exitGame" and "MainMenu", the name of the public
				// method below that quits the application.
				AdsHandler.Instance.obj.Call("showAlert", "exitGame", "MainMenu", "Are you sure you want to exit ?");
				// The analytics session ends as soon as Back is pressed, before the user answers
				// the alert.
				AdsHandler.Instance.EndGoogleAnalyticSession();
			}
		}
		}

	
	private void onGift(){
		
		Btnclick.audio.Play();

		GameObject.Find("play_time").GetComponent<tk2dTextMesh>().text=""+PlayerPrefs.GetInt("play_count",0);

		// With plays remaining, the Facebook dialog slides in at x 0.02; with none, only a toast
		// is shown.
		if(PlayerPrefs.GetInt("play_count",0) > 0)
		{
					if(PlayerPrefs.GetInt("play_count",0) ==1 )
						GameObject.Find("s").GetComponent<tk2dTextMesh>().text="";

				

				iTween.MoveTo(GameObject.Find("fb_dialog"), iTween.Hash("x", 0.02f, "speed", 5.5f, "time", 0.5f));
		}
		else
		{
			AdsHandler.Instance.loadAndroidNative ();
			AdsHandler.Instance.obj.Call ("showToast","Congratulations! Character 4 Unlocked Successfully!");
		}

		
	}
	

	private void onTitle(){
		
		stars.GetComponent<ParticleSystem>().Play();
	}

    private void OnPlay()
    {
        Btnclick.audio.Play();
        // Play loads its scene through the Scenes enum, while OnStore uses the raw index 6.
        Application.LoadLevel((int)Scenes.CharacterSelection);

		AdsHandler.Instance.LogEventGoogleAnalytic ("Play");
    }

    private void OnStore()
    {
        Btnclick.audio.Play();
        Application.LoadLevel(6);

        FlurryAgent.Instance.logEvent("Store");
		AdsHandler.Instance.LogEventGoogleAnalytic ("Store");
    }
	
	
	private void OnMorefun(){
		
		Btnclick.audio.Play();
		AdsHandler.Instance.loadAndroidNative();
		
		AdsHandler.Instance.LoadPlumMoreFun ();
		FlurryAgent.Instance.logEvent("MoreFun");
		AdsHandler.Instance.LogEventGoogleAnalytic ("MoreFun");
	}
	
	public void exitGame (string message){
		Debug.Log ("inside the exitGame");
		Application.Quit ();
	}

	private void cross(){
		GameObject.Find("btnpress").audio.Play();
		// The dialog moves back to x -8.94, the same position FSCMainScript uses to hide it.
		iTween.MoveTo(GameObject.Find("fb_dialog"), iTween.Hash("x", -8.94f, "speed", 5.5f, "time", 0.5f));
	}

	private void btn_crosscharacter(){
		GameObject.Find("btnpress").audio.Play();
		iTween.MoveTo(GameObject.Find("character_dialog"), iTween.Hash("x", -8.94f, "speed", 5.5f, "time", 0.5f));
	}

	public void ShowRateUsDialog()
	{
		// Bounces the rating dialog to a fixed on-screen position over one second.
		iTween.MoveTo(GameObject.Find("RatingDialog"), iTween.Hash("position" , new Vector3(-0.1140528f,-0.72f,0), "easeType" ,iTween.EaseType.easeOutBounce, "time", 1f, "oncompletetarget", transform.gameObject));
	}
}
