/*
 * Runs a timed story as a coroutine. The spoon repeats its stirring move for five seconds; then
 * the pot and spoon turn fully transparent, an explosion sound and the blast clip play, and the
 * cross button starts pulsing. When the blast clip ends, six curry sprites get a fixed scale and
 * pulse, and the blast moves down to y = -10. The back key and back() go to character selection,
 * and cross() goes to Ecommerce.
 */
using UnityEngine;
using System.Collections;

public class Char2StoryScript : MonoBehaviour {
	
	// Use this for initialization
	IEnumerator  Start () {

        iTween.MoveFrom(GameObject.Find("spoon"),iTween.Hash("x",-0.3394693,"speed",1f,"time",40.5f,"loopType",iTween.LoopType.loop));
        yield return new WaitForSeconds(5.0f);

        // Alpha 0 hides both sprites while leaving them in the scene.
        GameObject.Find("pot").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("spoon").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        GameObject.Find("explosion").audio.Play();
        GameObject.Find("blast").GetComponent<tk2dSpriteAnimator>().Play();
        // The curry reveal lives in the completion handler, so it waits for the whole blast clip.
        GameObject.Find("blast").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OnAnimationComplete;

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
	
	void OnAnimationComplete(tk2dSpriteAnimator arg1,tk2dSpriteAnimationClip arg2){
		
        // All six curries get the same scale, 0.169272 by 0.1179834.
        GameObject.Find("curry1").GetComponent<tk2dSprite>().scale = new Vector2(0.169272f, 0.1179834f);
        GameObject.Find("curry2").GetComponent<tk2dSprite>().scale = new Vector2(0.169272f, 0.1179834f);
        GameObject.Find("curry3").GetComponent<tk2dSprite>().scale = new Vector2(0.169272f, 0.1179834f);
        GameObject.Find("curry4").GetComponent<tk2dSprite>().scale = new Vector2(0.169272f, 0.1179834f);
        GameObject.Find("curry5").GetComponent<tk2dSprite>().scale = new Vector2(0.169272f, 0.1179834f);
        GameObject.Find("curry6").GetComponent<tk2dSprite>().scale = new Vector2(0.169272f, 0.1179834f);

        Utils.ZoomInOutModifier(GameObject.Find("curry1"), 0.5f, 1.1f, 1.1f, 1.1f);
        Utils.ZoomInOutModifier(GameObject.Find("curry2"), 0.5f, 1.1f, 1.1f, 1.1f);
        Utils.ZoomInOutModifier(GameObject.Find("curry3"), 0.5f, 1.1f, 1.1f, 1.1f);
        Utils.ZoomInOutModifier(GameObject.Find("curry4"), 0.5f, 1.1f, 1.1f, 1.1f);
        Utils.ZoomInOutModifier(GameObject.Find("curry5"), 0.5f, 1.1f, 1.1f, 1.1f);
        Utils.ZoomInOutModifier(GameObject.Find("curry6"), 0.5f, 1.1f, 1.1f, 1.1f);

        // Moves the blast down to y = -10 after the reveal.
        iTween.MoveTo(GameObject.Find("blast"),iTween.Hash("y",-10,"speed",1f,"time",40.5f));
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
