/*
 * Runs the splash: it pulses three stars, sets up ad caching and an analytics session, and updates
 * the popup counters in PlayerPrefs. It then drives "boat" through four linear iTween legs. Each
 * leg's oncomplete names the next handler, so OnComplete1 to 3 each light one star and start the
 * next leg, and OnComplete4 plays the coins sound and particles, waits 3 seconds and loads scene
 * index 1.
 */
using UnityEngine;
using System.Collections;
using ChartboostSDK;

public class SplashScene : MonoBehaviour
{
	GameObject stars;
	
	// Use this for initialization
	void Start ()
	{
		stars=GameObject.Find("tacos");
		stars.GetComponent<ParticleSystem>();
		// Sorting order 11 draws these particles in front of lower-ordered renderers in the same
		// sorting layer.
		stars.renderer.sortingOrder=11;
		
		Utils.ZoomInOutModifier(GameObject.Find("star1"), 0.7f,1.1f,1.1f,1.1f);
		Utils.ZoomInOutModifier(GameObject.Find("star2"), 0.7f,1.1f,1.1f,1.1f);
		Utils.ZoomInOutModifier(GameObject.Find("star3"), 0.7f,1.1f,1.1f,1.1f);
		
		
		gameObject.AddComponent<LockInApps>();
		Chartboost.cacheInterstitial(CBLocation.Default);
		
		AdsHandler.Instance.StartGoogleAnalyticSession();
		AdsHandler.Instance.LogScreenGoogleAnalytic("Splash Scene");
//add counter for rating and facebook popup
		
		int ratedialog = PlayerPrefs.GetInt(AppConstants.RATING_DIALOG,0);

		// The counter grows by one on each splash start; a stored 4 becomes 5.
		ratedialog ++;

		PlayerPrefs.SetInt(AppConstants.RATING_DIALOG ,ratedialog);

		// An absent key reads as false, so FB_DIALOG and PLAY_COUNT are reset to 3 on each start
		// until the flag is stored true.
		if(PlayerPrefsX.GetBool(AppConstants.IS_FIRST_TIME,false)==false)
		{
			PlayerPrefs.SetInt(AppConstants.FB_DIALOG,3);
			PlayerPrefs.SetInt(AppConstants.PLAY_COUNT,3);
		}
		
		// iTween calls "OnComplete1" by name on this gameObject, so renaming a handler silently
		// breaks the chain.
		iTween.MoveTo(GameObject.Find("boat"), iTween.Hash("x",-0.2049825,"y",-1.921295, "speed",1f,"easeType",iTween.EaseType.linear, "oncomplete","OnComplete1", "oncompletetarget", gameObject));
		
		//Heizap
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID",HeyzapAds.FLAG_NO_OPTIONS);
	}
	
	void OnComplete1()
	{
		// Full-alpha white marks this leg as done.
		GameObject.Find("star1").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		iTween.RotateTo(GameObject.Find("boat"), iTween.Hash("z",225.499f));
		iTween.MoveTo(GameObject.Find("boat"), iTween.Hash("x",0.4442442,"y",-0.5579188, "speed",1f,"easeType",iTween.EaseType.linear, "oncomplete","OnComplete2", "oncompletetarget", gameObject));
	}

	void OnComplete2()
	{
		GameObject.Find("star2").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		iTween.RotateTo(GameObject.Find("boat"), iTween.Hash("z",-55.6431f));
		iTween.MoveTo(GameObject.Find("boat"), iTween.Hash("x",-0.5578687f,"y",1.12062, "speed",1f,"easeType",iTween.EaseType.linear, "oncomplete","OnComplete3", "oncompletetarget", gameObject));
	}
	
	void OnComplete3()
	{
		GameObject.Find("star3").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		iTween.RotateTo(GameObject.Find("boat"), iTween.Hash("z",-120.6334));
		iTween.MoveTo(GameObject.Find("boat"), iTween.Hash("x",0.5444556f,"y",2.44842, "speed",1f,"easeType",iTween.EaseType.linear, "oncomplete","OnComplete4", "oncompletetarget", gameObject));
	}
	
	IEnumerator OnComplete4()
	{
		GameObject.Find("sboat").audio.Stop();
		GameObject.Find("coins").audio.Play();
		GameObject.Find("tacos").particleSystem.Play();
		
		yield return new WaitForSeconds(3);
		
		
		Application.LoadLevel(1);
	}

	// Update is called once per frame
	void Update ()
	{
	}
}
