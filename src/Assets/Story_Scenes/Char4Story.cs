/*
 * Runs a ship-and-girl story as a coroutine. The ship keeps sliding in from x = -0.5138508, and
 * the girl moves down over five seconds. She then screams and animates while moving to y = -0.26
 * in two seconds, and after that bobs back and forth from y = -1.34 without end. Navigation
 * matches the other story scenes.
 */
using UnityEngine;
using System.Collections;

public class Char4Story : MonoBehaviour {
	
	
	// Use this for initialization
	IEnumerator Start () {
		iTween.MoveFrom(GameObject.Find("ship"),iTween.Hash("x",-0.5138508,"time",20f,"loopType",iTween.LoopType.loop));
		iTween.MoveTo(GameObject.Find("girl"),iTween.Hash("y",-2.544127,"time",5f));
		// The wait matches the five-second tween, so the scream starts when the move ends.
		yield return new WaitForSeconds(5.0f);
		GameObject.Find("scream").audio.Play();
		GameObject.Find("girl").GetComponent<tk2dSpriteAnimator>().Play();
		iTween.MoveTo(GameObject.Find("girl"),iTween.Hash("y",-0.26f,"time",2f,"easeType",iTween.EaseType.linear));
		// Likewise waits out the two-second move before the bobbing starts.
		yield return new WaitForSeconds(2.0f);
		// MoveFrom jumps her to y = -1.34 and moves her back to -0.26; pingPong then keeps
		// reversing that path.
		iTween.MoveFrom(GameObject.Find("girl"),iTween.Hash("y",-1.34,"time",3f,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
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
