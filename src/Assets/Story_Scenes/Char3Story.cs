/*
 * Chains a bomb story through completion callbacks. The bomb clip plays first; then the explosion
 * sound and the blast clip; then the fire sound, seven fire clips and a pulsing cross button. The
 * back key and back() return to character selection, and cross() opens Ecommerce; each plays
 * "BtnPress" first.
 */
using UnityEngine;

public class Char3Story : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		GameObject.Find("bomb").GetComponent<tk2dSpriteAnimator>().Play();
		// Nothing after this runs until the bomb clip fires its completion.
		GameObject.Find("bomb").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OnAnimationComplete;
	}
	
	/// <summary>
	/// Hooks the blast's completion in turn, so the fire stage waits for the whole blast clip.
	/// </summary>
	void OnAnimationComplete(tk2dSpriteAnimator arg1,tk2dSpriteAnimationClip arg2){
		GameObject.Find("explosion").audio.Play();
		GameObject.Find("blast").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("blast").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OnAnimation2Complete;
	}
	
	void OnAnimation2Complete(tk2dSpriteAnimator arg1,tk2dSpriteAnimationClip arg2){
		GameObject.Find("sfire").audio.Play();
		// All seven fires start in the same call and get no completion hooks, so the chain ends
		// with this handler.
		GameObject.Find("fire").GetComponent<tk2dSpriteAnimator>().Play();
		
		GameObject.Find("fire2").GetComponent<tk2dSpriteAnimator>().Play();
		
		GameObject.Find("fire3").GetComponent<tk2dSpriteAnimator>().Play();
		
		GameObject.Find("fire4").GetComponent<tk2dSpriteAnimator>().Play();
		
		GameObject.Find("fire5").GetComponent<tk2dSpriteAnimator>().Play();
		
		GameObject.Find("fire6").GetComponent<tk2dSpriteAnimator>().Play();
		
		GameObject.Find("fire7").GetComponent<tk2dSpriteAnimator>().Play();

        // The cross button only starts pulsing once the fires are lit.
        Utils.ZoomInOutModifier(GameObject.Find("cross"), 0.5f, 1.1f, 1.1f, 1.1f);
	}

	
	// Update is called once per frame
	void Update () {
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            GameObject.Find("BtnPress").audio.Play();
            Application.LoadLevel((int)Scenes.CharacterSelection);
        }
	}

    void cross()
    {
		GameObject.Find("BtnPress").audio.Play();
        Application.LoadLevel((int)Scenes.Ecommerce);
    }
	
    void back()
    {
		GameObject.Find("BtnPress").audio.Play();
        Application.LoadLevel((int)Scenes.CharacterSelection);
    }
}
