/*
 * Loops a story scene: the cloud rotates back and forth, three props repeat their moves from fixed
 * start points, and four sprite clips play in a cycle. The cycle runs sword1, sword2, leg1, leg2
 * and back to sword1, each clip started by the previous one's completion callback. The Android
 * back key and back() return to character selection, and cross() opens the Ecommerce scene; each
 * plays "BtnPress" first.
 */
using UnityEngine;

public class Char1StoryScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject.Find("smoke").GetComponent<ParticleSystem>();
		// Order 4 draws the smoke above renderers with a lower order in the same sorting layer.
		GameObject.Find("smoke").renderer.sortingOrder=4;
		iTween.RotateTo(GameObject.Find("cloud"),iTween.Hash("z",360,"loopType",iTween.LoopType.pingPong,"speed",20f));

        GameObject.Find("sword1").GetComponent<tk2dSpriteAnimator>().Play();
        // Starts the chain; each handler plays the next animator and hooks its completion, so the
        // four clips run one after another without end.
        GameObject.Find("sword1").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = Onsword1;

        // MoveFrom jumps the object to the given x,y and moves it back to where it was placed;
        // loop repeats that jump and move.
        iTween.MoveFrom(GameObject.Find("drum"),iTween.Hash("x",-1.323642,"y",1.307906,"speed",2f,"time",100.5f,"loopType",iTween.LoopType.loop));
        iTween.MoveFrom(GameObject.Find("sword3"),iTween.Hash("x",-1.323642,"y",1.307906,"speed",2f,"time",80.5f,"loopType",iTween.LoopType.loop));
        iTween.MoveFrom(GameObject.Find("hat"),iTween.Hash("x",0.04449272,"y",-0.2278719,"speed",3f,"time",40.5f,"loopType",iTween.LoopType.loop));

    }
	
	// Update is called once per frame
	void Update () {
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            GameObject.Find("BtnPress").audio.Play();
            Application.LoadLevel((int)Scenes.CharacterSelection);
        }
	}
    public float angle = 1f;

    void Onsword1(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        GameObject.Find("sword2").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("sword2").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = Onsword2;
    }

    void Onsword2(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        GameObject.Find("leg1").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("leg1").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = Onleg1;
    }
	
    void Onleg1(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        GameObject.Find("leg2").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("leg2").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = Onleg2;
    }

    void Onleg2(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        // Closes the cycle; assigning with = rather than += replaces the earlier handler, so
        // handlers do not pile up on each pass.
        GameObject.Find("sword1").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("sword1").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = Onsword1;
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
