/*
 * Runs the character selection screen: picking one of four characters plays its sound, stores its
 * number in GameManager, fires sparkle effects, then after three seconds hides the ad banner and
 * loads that character's scene. On Android the back key, like back(), destroys the object named
 * in_game_sound and returns to scene 1.
 */
using UnityEngine;
using System.Collections;

public class CharacterSelectScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Unity reports the Android hardware back button as KeyCode.Escape.
		if(Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape)) {

			// destroy game object sound bgm dan load ..
			Destroy(GameObject.Find("in_game_sound"));
			GameObject.Find("BtnPress").audio.Play();
			Application.LoadLevel(1);
		}
	}

	private IEnumerator char1()
	{
		GameObject.Find("ch1").audio.Play();
		GameManager.Instance.i_SelectedCharacter = 1;
		playfinalSparkles();
		// Holds the screen for three seconds so the sound and sparkles can play before the scene
		// changes; character n loads scene n + 2.
		yield return new WaitForSeconds (3);
		AdsHandler.Instance.HideAdmob ();
		Application.LoadLevel(3);
	}
	
	private IEnumerator char2()
	{
		GameObject.Find("ch2").audio.Play();
		GameManager.Instance.i_SelectedCharacter = 2;
		playfinalSparkles();
		yield return new WaitForSeconds (3);
		AdsHandler.Instance.HideAdmob ();
		Application.LoadLevel(4);
	}
	
	private IEnumerator char3()
	{
		GameObject.Find("ch3").audio.Play();
		GameManager.Instance.i_SelectedCharacter = 3;
		playfinalSparkles();
		yield return new WaitForSeconds (3);
		AdsHandler.Instance.HideAdmob ();
		Application.LoadLevel(5);
	}
	
	private IEnumerator char4()
	{
		GameObject.Find("ch4").audio.Play();
		GameManager.Instance.i_SelectedCharacter = 4;
		playfinalSparkles();
		yield return new WaitForSeconds (3);
		AdsHandler.Instance.HideAdmob ();
		Application.LoadLevel(6);
	}

	private void back()
	{
		GameObject.Find("BtnPress").audio.Play();
		Destroy(GameObject.Find("in_game_sound"));
		Application.LoadLevel(1);
	}

	private void playfinalSparkles()
	{
		GameObject.Find ("sound_sparkles").audio.Play ();
		GameObject.Find("sp1").GetComponent<ParticleSystem>();
		
		// Sorting order 100 draws the sparkles above lower-ordered renderers in the same sorting
		// layer.
		GameObject.Find ("sp1").renderer.sortingOrder = 100;
		GameObject.Find ("sp1").GetComponent<ParticleSystem> ().Play ();
		
		GameObject.Find ("sp2").GetComponent<ParticleSystem>();
		
		GameObject.Find ("sp2").renderer.sortingOrder = 100;
		GameObject.Find ("sp2").GetComponent<ParticleSystem> ().Play ();

		GameObject.Find ("sp3").GetComponent<ParticleSystem>();

		GameObject.Find ("sp3").renderer.sortingOrder = 100;
		GameObject.Find ("sp3").GetComponent<ParticleSystem> ().Play ();
	}
}
