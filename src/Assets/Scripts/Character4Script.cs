/*
 * Runs one treatment scene in which tools are dragged onto screen rectangles, and each rectangle,
 * polled every frame in Update, moves a fixed chain of steps forward. Progress lives in private
 * bool flags and in float alphas that fade sprites by a fixed amount per frame. Button presses
 * arrive as tk2dButton messages named after methods declared here (scissor, cutter, tweezer,
 * star1, star2, meter, bottle, towel, next and others). iTween completion callbacks, also named by
 * string, carry the chain on after each animation. A step usually ends by removing a tool's
 * DragSpa, tweening the tool away and arming or pulsing the next button or pointer held in
 * GameManager.Instance. next() closes the scene by lowering the stored play_count and bringing in
 * the closing panels.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Every scene object is looked up by name with GameObject.Find at each use, and Find returns null
/// for missing or inactive objects. Renaming or deactivating any of these objects therefore makes
/// the member access that follows throw. Method names used as tk2dButton messages and iTween
/// "oncomplete" strings are also referenced only by string, so renaming one silently breaks the
/// step that calls it.
/// </summary>
public class Character4Script : MonoBehaviour {
    private bool isknife;
    private bool isbottle;
    /// <summary>
    /// Set to true once the towel zone has faded the water alpha to zero; after that the towel
    /// block in Update no longer runs.
    /// </summary>
    private bool istowel;
    /// <summary>
    /// Set to true by meter() and cleared again by Endtharameter() and Endbottle().
    /// </summary>
    private bool isthermo;
    /// <summary>
    /// The six rope flags work inverted: true means that rope cannot be cut now. Start sets all six
    /// to true, and OncutterComplete clears them when the scissor has tweened in. Each scissor zone
    /// sets its own flag back to true as it fires, so each rope is cut once.
    /// </summary>
    private bool isrope1;
    private bool isrope2;
    private bool isrope3;
    private bool isrope4;
    private bool isrope5;
    private bool isrope6;
    /// <summary>
    /// Guards AllRope, so btn_cutter is armed and the scissor is dropped only once even though
    /// every onropeN calls it.
    /// </summary>
    private bool isallrope;
    /// <summary>
    /// Each needle flag is set on the first frame its needle enters its zone, so the stitch
    /// animation starts once; the rest of the step runs in the animation-complete callback.
    /// </summary>
    private bool isneedle1;
    private bool isneedle2;
    /// <summary>
    /// iscut1 marks the first cutter zone as done and is also the precondition for the second
    /// cutter zone, which forces crab1 to be cut before crab2.
    /// </summary>
    private bool iscut1;
    private bool iscut2;
    /// <summary>
    /// Switch between the two cream phases. While false, the cream zone transfers alpha from the
    /// tube sprite to the wound cream. While true, the block above it fades the wound cream back
    /// out, and when that fade ends the flag returns to false.
    /// </summary>
    private bool iscream1;
    private bool iscream2;

    /// <summary>
    /// alpha_thermo and alpha_smoke are only initialised in Start.
    /// </summary>
    private float alpha_thermo;
    private float alpha_smoke;
    /// <summary>
    /// alpha_cream1 starts at 1 and drops 0.008 per frame in the zone, while alpha_woundcream1
    /// starts at 0 and rises 0.016. After 63 frames they are about 0.496 and 1.008, which ends
    /// phase one.
    /// </summary>
    private float alpha_cream1;
    private float alpha_woundcream1;
    private float alpha_cream2;
    private float alpha_woundcream2;
    /// <summary>
    /// alpha_blotch1 and alpha_blotch2 start at 1 and drop 0.008 per frame while an ice cube is in
    /// its zone. They reach zero after about 125 frames.
    /// </summary>
    private float alpha_blotch1;
    private float alpha_blotch2;
    /// <summary>
    /// alpha_water starts at 1 and drops 0.005 per frame under the towel, so about 200 frames of
    /// contact dry it.
    /// </summary>
    private float alpha_water;
    private bool isburn1;
    private bool isburn2;
    private bool isice1;
    private bool isice2;
    /// <summary>
    /// isblotch1 is set by the first tweezer zone and is required by the second, so twig1 is always
    /// removed before twig2.
    /// </summary>
    private bool isblotch1;
    private bool isblotch2;
    /// <summary>
    /// alpha_cotton1 and alpha_cotton2 are first lowered to at most 0.5 by the cotton zones. The
    /// cream second phase then keeps lowering them by 0.012 per frame so that the zoomed burn
    /// sprite fades out with the wound cream.
    /// </summary>
    private float alpha_cotton1;
    private float alpha_cotton2;
    /// <summary>
    /// Set once a cotton zone finishes, which stops that zone and its repaint from running again.
    /// </summary>
    private bool iscotton1;
    private bool iscotton2;

    // Use this for initialization
    void Start () {
        // The stored play_count, read with a default of 0, is shown as text; a value of exactly 1
        // blanks the playdialogs text.
        GameObject.Find("playdialog_share").GetComponent<tk2dTextMesh>().text = "" + PlayerPrefs.GetInt("play_count",0);
        if(PlayerPrefs.GetInt("play_count",0) == 1){
            GameObject.Find("playdialogs").GetComponent<tk2dTextMesh>().text = "";
        }

        // When play_count is 0 or below, four buttons are wired at runtime. Each gets a tk2dButton
        // bound to tk2dCamera, with FinalSceneObject as target and a message name matching a
        // method here (scissor, home, next, restore). The lock screen is then moved down to y -8
        // and DepthMask bounces to x 1.984517. With a positive count none of this wiring happens
        // in Start.
        if(PlayerPrefs.GetInt("play_count",0) <= 0){
            GameObject.Find("btn_scissor").AddComponent<tk2dButton>();
            GameObject.Find("btn_scissor").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
            GameObject.Find("btn_scissor").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
            GameObject.Find("btn_scissor").GetComponent<tk2dButton>().messageNameTU = "scissor";

            GameObject.Find("homebtn").AddComponent<tk2dButton>();
            GameObject.Find("homebtn").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
            GameObject.Find("homebtn").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
            GameObject.Find("homebtn").GetComponent<tk2dButton>().messageNameTU = "home";

            GameObject.Find("nxtbtn").AddComponent<tk2dButton>();
            GameObject.Find("nxtbtn").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
            GameObject.Find("nxtbtn").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
            GameObject.Find("nxtbtn").GetComponent<tk2dButton>().messageNameTU = "next";

            GameObject.Find("restart").AddComponent<tk2dButton>();
            GameObject.Find("restart").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
            GameObject.Find("restart").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
            GameObject.Find("restart").GetComponent<tk2dButton>().messageNameTU = "restore";

            GameObject.Find("play_lockscreen").transform.position = new Vector3(0,-8f,1f);

            iTween.MoveTo(GameObject.Find("DepthMask") ,iTween.Hash("x",1.984517f,"easeType",iTween.EaseType.easeOutBounce,"time",1f));
        }

        iscotton1 = false;
        iscotton2 = false;
        isice1 = false;
        isice2 = false;
        // Starting every rope flag at true disarms all six scissor zones in Update until scissor()
        // has tweened the scissor in and OncutterComplete has cleared them.
        isrope1 = true;isrope2 = true;isrope3 = true;isrope4 = true;isrope5 = true;isrope6 = true; isallrope = false;
        iscut1 = false;iscut2 = false;
        iscream1 = false;iscream2 = false;
        istowel = false;
        // Values that count down (cotton, blotch, cream tubes, water) start at 1, and the two
        // wound-cream alphas start at 0 because the cream zones raise them.
        alpha_cotton1 = 1f;alpha_cotton2 = 1f;
        alpha_thermo = 0f;
        isthermo = false;
        isbottle = false;

        alpha_blotch1 = 1f;alpha_blotch2 = 1f;
        alpha_cream1 = 1f;alpha_water = 1f;alpha_woundcream1 =0f;alpha_cream2 = 1f;
        alpha_woundcream2 =0f;

        isneedle1 = false;isneedle2 = false;
        // isfireTap is reset, and the pointers and the btns group are stored in GameManager before
        // the pointers are deactivated. GameObject.Find cannot return inactive objects, so later
        // steps must reach them through GameManager.Instance.
        GameManager.Instance.isfireTap = false;
        GameManager.Instance.btns = GameObject.Find("btns");
        GameManager.Instance.pointer_rope = GameObject.Find("pointer_rope");
        GameManager.Instance.pointer_blotch1 = GameObject.Find("pointer_twig1");
        GameManager.Instance.pointer_blotch2 = GameObject.Find("pointer_twig2");
        GameManager.Instance.pointer_burn1 = GameObject.Find("pointer_burn1");
        GameManager.Instance.pointer_burn2 = GameObject.Find("pointer_burn2");
        GameManager.Instance.pointer_cut2 = GameObject.Find("pointer_cut2");
        GameManager.Instance.pointer_cut1 = GameObject.Find("pointer_cut1");
        GameManager.Instance.pointer_rope.SetActive(false);
        GameManager.Instance.pointer_blotch1.SetActive(false);
        GameManager.Instance.pointer_blotch2.SetActive(false);
        GameManager.Instance.pointer_burn1.SetActive(false);
        GameManager.Instance.pointer_burn2.SetActive(false);
        GameManager.Instance.pointer_cut2.SetActive(false);
        GameManager.Instance.pointer_cut1.SetActive(false);
        
        // The scissor button pulses as the first prompt, since scissor() opens the whole chain.
        Utils.ZoomInOutModifier(GameObject.Find("btn_scissor"),0.5f, 1.1f, 1.1f, 1.1f);
        GameObject.Find("water_particles").GetComponent<ParticleSystem>();
        // Sorting order 6 puts the running water particles in front of sprites with lower orders;
        // the towel step stops them.
        GameObject.Find("water_particles").renderer.sortingOrder = 6; 
        GameObject.Find("water_particles").GetComponent<ParticleSystem>().Play();


        // The four side buttons rotate toward z 10 in a ping-pong loop that runs for the life of
        // the scene.
        iTween.RotateTo(GameObject.Find("btn_home"),iTween.Hash("z",10,"speed",35f,"time",2f,"loopType",iTween.LoopType.pingPong));
        iTween.RotateTo(GameObject.Find("btn_fb"),iTween.Hash("z",10,"speed",35f,"time",2f,"loopType",iTween.LoopType.pingPong));
        iTween.RotateTo(GameObject.Find("btn_restore"),iTween.Hash("z",10,"speed",35f,"time",2f,"loopType",iTween.LoopType.pingPong));
        iTween.RotateTo(GameObject.Find("btn_capture"),iTween.Hash("z",10,"speed",35f,"time",2f,"loopType",iTween.LoopType.pingPong));

        // Reports this screen to analytics under a fixed screen name.
        AdsHandler.Instance.LogScreenGoogleAnalytic("character4 scene");
    }
	
	// Update is called once per frame
	void Update () {
        // On Android the back key leaves the scene for the Ecommerce scene at once, at any step.
        if (Application.platform == RuntimePlatform.Android) {
            if (Input.GetKeyDown(KeyCode.Escape)) {
                Application.LoadLevel((int)Scenes.Ecommerce);
            }
        }
        
        // All drop zones below share one shape: nested checks that a tool's position lies inside
        // an axis-aligned rectangle, inclusive on x and exclusive on y, then an action guarded by
        // a flag. This cotton1 rectangle spans x -0.6636058 to 1.3363942 and y -1.111569 to
        // 0.8884308, a 2 by 2 box. This first cotton1 block only repaints zoomed_burn1 and repeats
        // the finish check; the cotton1 block further down is the one that lowers the alpha.
        if (GameObject.Find ("cotton1").transform.position.x >= -0.6636058f) {
            if (GameObject.Find ("cotton1").transform.position.x <= 1.3363942f) {
                if (GameObject.Find ("cotton1").transform.position.y > -1.111569f) {
                    if (GameObject.Find ("cotton1").transform.position.y < 0.8884308f) {
                        if (iscotton1 == false) {
                            // The soap sound restarts whenever it has stopped, so it keeps
                            // sounding for as long as the tool stays in the zone.
                            if (GameObject.Find ("sound_soap").audio.isPlaying == false) {
                                GameObject.Find ("sound_soap").audio.Play ();
                            }
                            if (alpha_cotton1 > 0) {
                                GameObject.Find ("zoomed_burn1").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_cotton1);
                                // The cotton step ends at alpha 0.5, not 0. The leftover alpha on
                                // zoomed_burn1 is faded out later by the cream1 second phase.
                                if(alpha_cotton1 <= 0.5){
                                    GameObject.Find ("cotton1").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
                                    GameObject.Find ("sound_soap").audio.Stop ();
                                    iscotton1 = true;
                                    Destroy (GameObject.Find ("cotton1").GetComponent<DragSpa> ());
                                    // The cotton is removed from the drag system and sent off to
                                    // the left, and cream1 slides in to x 1.356161 as the next
                                    // tool for this wound.
                                    iTween.MoveTo (GameObject.Find ("cotton1"), iTween.Hash ("x", -4.487794f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
                                    iTween.MoveTo (GameObject.Find ("cream1"), iTween.Hash ("x", 1.356161f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
                                }
                            }
                        }
                    }
                }
            }
        }


        // The towel rectangle spans x -0.3895137 to 1.6104863 and y 0.694381 to 2.694381.
        if (GameObject.Find ("towel").transform.position.x >= -0.3895137f) {
            if (GameObject.Find ("towel").transform.position.x <= 1.6104863f) {
                if (GameObject.Find ("towel").transform.position.y > 0.694381f) {
                    if (GameObject.Find ("towel").transform.position.y < 2.694381f) {
                        if (istowel == false) {
                            Debug.Log("inside towel");
                            // Each frame in the zone removes 0.005 of water alpha; starting from
                            // 1, this reaches 0 after about 200 frames, give or take one for float
                            // rounding.
                            if (alpha_water > 0.0f) {
                                alpha_water = alpha_water - 0.005f;
                                GameObject.Find ("water").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_water);

                                // Once the water is gone, the towel leaves, the water particles
                                // stop, nxtbtn starts pulsing, the three skin patch sprites go
                                // transparent and sparkles play. This ends the last treatment
                                // step.
                                if(alpha_water <= 0.0f){
                                    
                                    istowel = true;
                                    Destroy (GameObject.Find ("towel").GetComponent<DragSpa> ());
                                    iTween.MoveTo (GameObject.Find ("towel"), iTween.Hash ("x", -4.487794f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));

                                    GameObject.Find ("water_particles").GetComponent<ParticleSystem>().Stop();

                                    Utils.ZoomInOutModifier(GameObject.Find("nxtbtn"),0.5f, 1.1f, 1.1f, 1.1f);
                                    GameObject.Find ("skin_patch").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                    GameObject.Find ("skin_patch1").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                    GameObject.Find ("skin_patch2").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
                                    
                                    playSparkles();
                                }
                            }
                        }
                    }
                }
            }
        }


        // Second phase for cream2, run every frame while iscream2 is true. Each frame it removes
        // cream2's DragSpa and restarts its exit tween, then fades the wound cream, burn2 and
        // zoomed_burn2 by 0.012. Entering with alpha_woundcream2 near 1.008, the fade takes about
        // 84 frames.
        if (iscream2 == true) {
            Destroy (GameObject.Find ("cream2").GetComponent<DragSpa> ());
            iTween.MoveTo (GameObject.Find ("cream2"), iTween.Hash ("x", -4.487794f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
            if (alpha_woundcream2 > 0) {
                alpha_woundcream2 = alpha_woundcream2 - 0.012f;
                alpha_cotton2 = alpha_cotton2 - 0.012f;
                GameObject.Find ("zoomed_starfish2").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_woundcream1);
                GameObject.Find ("burn2").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_woundcream2);
                GameObject.Find ("cream_wound2").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_woundcream2);
                GameObject.Find ("zoomed_burn2").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_cotton2);

                // At the end, cream2 is placed at x 1.598772, past the zone's right edge of
                // 1.3363942, so the cream2 zone block below does not start again once iscream2
                // returns to false.
                if (alpha_woundcream2 <= 0) {
                    iTween.MoveTo (GameObject.Find ("wound2"), iTween.Hash ("x", -8.23f, "easeType", iTween.EaseType.spring, "time", 0.5f));
                    GameObject.Find ("cream2").transform.position = new Vector2 (1.598772f, -1.059584f);
                    GameObject.Find ("sound_soap").audio.Stop ();
                    iscream2 = false;
                    // Arming a button means making its sprite opaque, adding a tk2dButton, setting
                    // camera and target, and naming the method to call, here meter(). A pulse then
                    // draws the eye to it.
                    GameObject.Find ("btn_meter").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
                    GameObject.Find ("btn_meter").AddComponent<tk2dButton> ();
                    GameObject.Find ("btn_meter").GetComponent<tk2dButton> ().viewCamera = GameObject.Find ("tk2dCamera").camera;
                    GameObject.Find ("btn_meter").GetComponent<tk2dButton> ().targetObject = GameObject.Find ("FinalSceneObject");
                    GameObject.Find ("btn_meter").GetComponent<tk2dButton> ().messageNameTU = "meter";
                    Utils.ZoomInOutModifier(GameObject.Find("btn_meter"),0.5f, 1.1f, 1.1f, 1.1f);
                    playSparkles();
                }
            }
        }


        // First phase for cream2, in the same 2 by 2 rectangle as the cotton zones. Because the
        // second-phase block sits above it in Update, the fade-out starts on the frame after
        // iscream2 is set.
        if (GameObject.Find ("cream2").transform.position.x >= -0.6636058f) {
            if (GameObject.Find ("cream2").transform.position.x <= 1.3363942f) {
                if (GameObject.Find ("cream2").transform.position.y > -1.111569f) {
                    if (GameObject.Find ("cream2").transform.position.y < 0.8884308f) {
                        if (iscream2 == false) {

                            if (GameObject.Find ("sound_soap").audio.isPlaying == false) {
                                GameObject.Find ("sound_soap").audio.Play ();
                            }
                            // Tube alpha falls 0.008 and wound cream rises 0.016 per frame. After
                            // 63 frames the values are about 0.496 and 1.008, so the check below
                            // ends the phase and the wound cream starts its fade from just above
                            // 1.
                            if (alpha_cream2 > 0) {
                                alpha_cream2 = alpha_cream2 - 0.008f;
                                alpha_woundcream2 = alpha_woundcream2 + 0.016f;

                                GameObject.Find ("cream2").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_cream2);
                                GameObject.Find ("cream_wound2").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_woundcream2);
                                if (alpha_cream2 <= 0.5) {
                                    GameObject.Find ("cream2").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
                                    GameObject.Find ("sound_soap").audio.Stop ();
                                    iscream2 = true;

                                }
                            }
                        }
                    }
                }
            }
        }

        // Second phase for cream1, the same as cream2 except that zoomed_starfish1 and burn1 fade
        // too. On finishing it arms star2 and shows pointer_burn2 instead of the meter button.
        if (iscream1 == true) {
            Destroy (GameObject.Find ("cream1").GetComponent<DragSpa> ());
            iTween.MoveTo (GameObject.Find ("cream1"), iTween.Hash ("x", -4.487794f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
            if (alpha_woundcream1 > 0) {
                alpha_woundcream1 = alpha_woundcream1 - 0.012f;
                alpha_cotton1 = alpha_cotton1 - 0.012f;
                GameObject.Find ("zoomed_starfish1").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_woundcream1);
                GameObject.Find ("cream_wound1").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_woundcream1);
                GameObject.Find ("zoomed_burn1").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_cotton1);
                GameObject.Find ("burn1").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_woundcream1);

                // cream1 is reset to the same spot as cream2, outside the cream zone rectangle, so
                // its first phase cannot start again.
                if (alpha_woundcream1 <= 0) {
                    iTween.MoveTo (GameObject.Find ("wound1"), iTween.Hash ("x", -8.23f, "easeType", iTween.EaseType.spring, "time", 0.5f));
                    GameObject.Find ("cream1").transform.position = new Vector2 (1.598772f, -1.059584f);
                    GameObject.Find ("sound_soap").audio.Stop ();
                    iscream1 = false;
                    GameObject.Find ("star2").AddComponent<tk2dButton> ();
                    GameObject.Find ("star2").GetComponent<tk2dButton> ().viewCamera = GameObject.Find ("tk2dCamera").camera;
                    GameObject.Find ("star2").GetComponent<tk2dButton> ().targetObject = GameObject.Find ("FinalSceneObject");
                    GameObject.Find ("star2").GetComponent<tk2dButton> ().messageNameTU = "star2";
                    GameManager.Instance.pointer_burn2.SetActive (true);
                    Utils.ZoomInOutModifier(GameObject.Find("star2"),0.5f, 1.1f, 1.1f, 1.1f);
                    playSparkles();
                }
            }
        }


        // First phase for cream1; cream1 only reaches this rectangle after the cotton1 step has
        // slid it in.
        if (GameObject.Find ("cream1").transform.position.x >= -0.6636058f) {
            if (GameObject.Find ("cream1").transform.position.x <= 1.3363942f) {
                if (GameObject.Find ("cream1").transform.position.y > -1.111569f) {
                    if (GameObject.Find ("cream1").transform.position.y < 0.8884308f) {
                        if (iscream1 == false) {

                            if (GameObject.Find ("sound_soap").audio.isPlaying == false) {
                                GameObject.Find ("sound_soap").audio.Play ();
                            }
                            if (alpha_cream1 > 0) {
                                alpha_cream1 = alpha_cream1 - 0.008f;
                                alpha_woundcream1 = alpha_woundcream1 + 0.016f;

                                GameObject.Find ("cream1").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_cream1);
                                GameObject.Find ("cream_wound1").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_woundcream1);
                                if (alpha_cream1 <= 0.5) {
                                    GameObject.Find ("cream1").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
                                    GameObject.Find ("sound_soap").audio.Stop ();
                                    iscream1 = true;
                                    
                                }
                            }
                        }
                    }
                }
            }
        }

        // The cotton1 block that does the fading: it lowers alpha_cotton1 by 0.008 per frame, so
        // from 1 it passes 0.5 after 63 frames.
        if (GameObject.Find ("cotton1").transform.position.x >= -0.6636058f) {
            if (GameObject.Find ("cotton1").transform.position.x <= 1.3363942f) {
                if (GameObject.Find ("cotton1").transform.position.y > -1.111569f) {
                    if (GameObject.Find ("cotton1").transform.position.y < 0.8884308f) {
                        if (iscotton1 == false) {

                            if (GameObject.Find ("sound_soap").audio.isPlaying == false) {
                                GameObject.Find ("sound_soap").audio.Play ();
                            }
                            if (alpha_cotton1 > 0) {
                                alpha_cotton1 = alpha_cotton1 - 0.008f;
                                GameObject.Find ("zoomed_burn1").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_cotton1);
                                // Finishing here sets iscotton1 before the repaint block runs
                                // again on the next frame, so the finish steps run once.
                                if(alpha_cotton1 <= 0.5){
                                    GameObject.Find ("cotton1").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
                                    GameObject.Find ("sound_soap").audio.Stop ();
                                    iscotton1 = true;

                                    Destroy (GameObject.Find ("cotton1").GetComponent<DragSpa> ());
                                    iTween.MoveTo (GameObject.Find ("cotton1"), iTween.Hash ("x", -4.487794f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
                                    iTween.MoveTo (GameObject.Find ("cream1"), iTween.Hash ("x", 1.356161f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
                                }
                            }

                        }
                    }
                }
            }
        }

        // cotton2 follows the same rules as cotton1 but has only this one block, and on finishing
        // it slides cream2 in.
        if (GameObject.Find ("cotton2").transform.position.x >= -0.6636058f) {
            if (GameObject.Find ("cotton2").transform.position.x <= 1.3363942f) {
                if (GameObject.Find ("cotton2").transform.position.y > -1.111569f) {
                    if (GameObject.Find ("cotton2").transform.position.y < 0.8884308f) {
                        if (iscotton2 == false) {

                            if (GameObject.Find ("sound_soap").audio.isPlaying == false) {
                                GameObject.Find ("sound_soap").audio.Play ();
                            }
                            if (alpha_cotton2 > 0) {
                                alpha_cotton2 = alpha_cotton2 - 0.008f;
                                GameObject.Find ("zoomed_burn2").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_cotton2);
                                if(alpha_cotton2 <= 0.5){
                                    GameObject.Find ("cotton2").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0);
                                    GameObject.Find ("sound_soap").audio.Stop ();
                                    iscotton2 = true;
                                    Destroy (GameObject.Find ("cotton2").GetComponent<DragSpa> ());
                                    iTween.MoveTo (GameObject.Find ("cotton2"), iTween.Hash ("x", -4.487794f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
                                    iTween.MoveTo (GameObject.Find ("cream2"), iTween.Hash ("x", 1.356161f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));



                                }
                            }

                        }
                    }
                }
            }
        }

        //icecube


        if (GameObject.Find ("icecube2").transform.position.x >= -0.591644f) {
            if (GameObject.Find ("icecube2").transform.position.x <= 1.408356f) {
                if (GameObject.Find ("icecube2").transform.position.y > -1.270902f) {
                    if (GameObject.Find ("icecube2").transform.position.y < 0.7290979f) {
                        if (isice2 == false) {
                            if (GameObject.Find ("sound_ice").audio.isPlaying == false) {
                                GameObject.Find ("sound_ice").audio.Play ();
                            }
                            // In the icecube2 rectangle (x -0.591644 to 1.408356, y -1.270902 to
                            // 0.7290979), alpha_blotch2 falls 0.008 per frame. Unlike the cotton
                            // zones it runs all the way to 0, about 125 frames from 1.
                            if (alpha_blotch2 > 0) {
                                alpha_blotch2 = alpha_blotch2 - 0.008f;
                                GameObject.Find ("zoomed_twig2").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_blotch2);
                                // When the second blotch is gone, the cube drops to y -8, the ice2
                                // panel leaves, pointer_burn1 shows and star1 is armed as a button
                                // that calls star1().
                                if (alpha_blotch2 <= 0.0f) {
                                    GameObject.Find ("sound_ice").audio.Stop ();
                                    playSparkles();
                                    isice2 = true;
                                    Destroy (GameObject.Find ("icecube2").GetComponent<DragSpa> ());
                                    iTween.MoveTo (GameObject.Find ("icecube2"), iTween.Hash ("y", -8f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
                                    iTween.MoveTo (GameObject.Find ("ice2"), iTween.Hash ("x", -6.65f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
                                    GameManager.Instance.pointer_burn1.SetActive (true);
                                    Utils.ZoomInOutModifier(GameObject.Find("star1"),0.5f, 1.1f, 1.1f, 1.1f);
                                    GameObject.Find ("star1").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
                                    GameObject.Find ("star1").AddComponent<tk2dButton> ();
                                    GameObject.Find ("star1").GetComponent<tk2dButton> ().viewCamera = GameObject.Find ("tk2dCamera").camera;
                                    GameObject.Find ("star1").GetComponent<tk2dButton> ().targetObject = GameObject.Find ("FinalSceneObject");
                                    GameObject.Find ("star1").GetComponent<tk2dButton> ().messageNameTU = "star1";

                                }   

                            }
                        }
                    }
                }
            }
        }
        // The icecube1 rectangle is offset a little on x (-0.5721623 to 1.4278377). On finishing,
        // the tweezer gets a new DragSpa and bounces back to x -0.38 so the second twig can be
        // pulled, and pointer_blotch2 starts pulsing.
        if (GameObject.Find ("icecube1").transform.position.x >= -0.5721623f) {
            if (GameObject.Find ("icecube1").transform.position.x <= 1.4278377f) {
                if (GameObject.Find ("icecube1").transform.position.y > -1.270902f) {
                    if (GameObject.Find ("icecube1").transform.position.y < 0.7290979f) {
                        if (isice1 == false) {
                            Debug.Log("inside");
                            if (GameObject.Find ("sound_ice").audio.isPlaying == false) {
                                GameObject.Find ("sound_ice").audio.Play ();
                            }
                            if (alpha_blotch1 > 0) {
                                alpha_blotch1 = alpha_blotch1 - 0.008f;
                                GameObject.Find ("zoomed_twig1").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alpha_blotch1);
                                if (alpha_blotch1 <= 0.0f) {
                                    GameObject.Find ("sound_ice").audio.Stop ();
                                    playSparkles();
                                    isice1 = true;
                                    Destroy (GameObject.Find ("icecube1").GetComponent<DragSpa> ());
                                    iTween.MoveTo (GameObject.Find ("icecube1"), iTween.Hash ("y", -8f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
                                    iTween.MoveTo (GameObject.Find ("ice1"), iTween.Hash ("x", -6.65f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
                                    GameObject.Find ("tweezer").AddComponent<DragSpa> ();
                                    iTween.MoveTo (GameObject.Find ("tweezer"), iTween.Hash ("x", -0.38f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
                                    GameManager.Instance.pointer_blotch2.SetActive (true);
                                    Utils.ZoomInOutModifier(GameManager.Instance.pointer_blotch2,0.5f, 1.1f, 1.1f, 1.1f);

                                }   

                            }
                        }
                    }
                }
            }
        }
        // The needle1 rectangle is 1.1 wide and 0.6 high. The flag is set before anything else so
        // the stitch animation starts once. Assigning AnimationCompleted with = replaces any
        // earlier handler on that animator with OnAnimationCut1Complete.
        if (GameObject.Find ("needle1").transform.position.x >= 0.0368026f) {
            if (GameObject.Find ("needle1").transform.position.x <= 1.1368026f) {
                if (GameObject.Find ("needle1").transform.position.y > -0.6538796f) {
                    if (GameObject.Find ("needle1").transform.position.y < -0.0538796f) {
                        if (isneedle1 == false) {
                            isneedle1 = true;
                            GameObject.Find ("zoomed_cut1").GetComponent<tk2dSpriteAnimator> ().Play ();
                            GameObject.Find ("zoomed_cut1").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = this.OnAnimationCut1Complete;
                            Destroy (GameObject.Find ("needle1").GetComponent<DragSpa> ());
                            iTween.MoveTo (GameObject.Find ("needle1"), iTween.Hash ("x", -4.487794f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));

                        }
                    }
                }
            }
        }

        // Same as needle1, for zoomed_cut2, with OnAnimationCut2Complete continuing the chain.
        if (GameObject.Find ("needle2").transform.position.x >= 0.0368026f) {
            if (GameObject.Find ("needle2").transform.position.x <= 1.1368026f) {
                if (GameObject.Find ("needle2").transform.position.y > -0.6538796f) {
                    if (GameObject.Find ("needle2").transform.position.y < -0.0538796f) {
                        if (isneedle2 == false) {
                            isneedle2 = true;
                            GameObject.Find ("zoomed_cut2").GetComponent<tk2dSpriteAnimator> ().Play ();
                            GameObject.Find ("zoomed_cut2").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = this.OnAnimationCut2Complete;
                            Destroy (GameObject.Find ("needle2").GetComponent<DragSpa> ());
                            iTween.MoveTo (GameObject.Find ("needle2"), iTween.Hash ("x", -4.487794f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
                        }
                    }
                }
            }
        }


        // First tweezer zone. It removes the tweezer's DragSpa so the tool stops following the
        // drag, plays its animation and drops twig1 to y -8.23 over 0.4 s, after which ontwig1 is
        // called by name on this object.
        if (GameObject.Find ("tweezer").transform.position.x >= 0.1101925f) {
            if (GameObject.Find ("tweezer").transform.position.x <= 1.2101925f) {
                if (GameObject.Find ("tweezer").transform.position.y > 1.348595f) {
                    if (GameObject.Find ("tweezer").transform.position.y < 1.948595f) {
                        if (isblotch1 == false) {
                            Destroy (GameObject.Find ("tweezer").GetComponent<DragSpa> ());
                            GameObject.Find ("tweezer").GetComponent<tk2dSpriteAnimator> ().Play ();
                            iTween.MoveTo (GameObject.Find ("twig1"), iTween.Hash ("y", -8.23f, "easeType", iTween.EaseType.spring, "time", 0.4f, "oncomplete", "ontwig1", "oncompletetarget", this.gameObject));
                            isblotch1 = true;
                            GameObject.Find ("sound_knife").audio.Play ();
                        }
                    }
                }
            }
        }

        // Second tweezer zone, gated on isblotch1. It does not remove DragSpa here; ontwig2 does
        // that after twig2 has dropped.
        if (GameObject.Find ("tweezer").transform.position.x >= -0.6321495f) {
            if (GameObject.Find ("tweezer").transform.position.x <= 0.4678505f) {
                if (GameObject.Find ("tweezer").transform.position.y > 0.3371536f) {
                    if (GameObject.Find ("tweezer").transform.position.y < 0.9371536f) {
                        if (isblotch2 == false && isblotch1 == true) {
                            GameObject.Find ("tweezer").GetComponent<tk2dSpriteAnimator> ().Play ();
                            isblotch2 = true;
                            iTween.MoveTo (GameObject.Find ("twig2"), iTween.Hash ("y", -8.23f, "easeType", iTween.EaseType.spring, "time", 0.4f, "oncomplete", "ontwig2", "oncompletetarget", this.gameObject));
                            GameObject.Find ("sound_knife").audio.Play ();
                        }
                    }
                }
            }
        }


        //crab
        if (GameObject.Find ("cutter").transform.position.x >= 1.121442f) {
            if (GameObject.Find ("cutter").transform.position.x <= 2.221442f) {
                if (GameObject.Find ("cutter").transform.position.y > -0.0588974f) {
                    if (GameObject.Find ("cutter").transform.position.y < 0.5411026f) {
                        // First cutter rectangle (x 1.121442 to 2.221442, y -0.0588974 to
                        // 0.5411026). The cutter stops dragging, animates, and crab1 drops, with
                        // oncrab1 continuing once the tween completes.
                        if (iscut1 == false) {
                            Destroy (GameObject.Find ("cutter").GetComponent<DragSpa> ());
                            GameObject.Find ("cutter").GetComponent<tk2dSpriteAnimator> ().Play ();
                            iTween.MoveTo (GameObject.Find ("crab1"), iTween.Hash ("y", -8.23f, "easeType", iTween.EaseType.spring, "time", 0.4f, "oncomplete", "oncrab1", "oncompletetarget", this.gameObject));
                            iscut1 = true;
                            GameObject.Find ("sound_knife").audio.Play ();
                        }
                    }
                }
            }
        }

        // Second cutter rectangle, gated on iscut1 so crab2 can only go after crab1.
        // OnAnimationCut1Complete gives the cutter a new DragSpa first, so it can be dragged here.
        if (GameObject.Find ("cutter").transform.position.x >= 0.0666508f) {
            if (GameObject.Find ("cutter").transform.position.x <= 1.1666508f) {
                if (GameObject.Find ("cutter").transform.position.y > -2.335908f) {
                    if (GameObject.Find ("cutter").transform.position.y < -1.735908f) {
                        if (iscut2 == false && iscut1 == true) {
                            Destroy (GameObject.Find ("cutter").GetComponent<DragSpa> ());
                            GameObject.Find ("cutter").GetComponent<tk2dSpriteAnimator> ().Play ();
                            iscut2 = true;
                            iTween.MoveTo (GameObject.Find ("crab2"), iTween.Hash ("y", -8.23f, "easeType", iTween.EaseType.spring, "time", 0.4f, "oncomplete", "oncrab2", "oncompletetarget", this.gameObject));
                            GameObject.Find ("sound_knife").audio.Play ();
                        }
                    }
                }
            }
        }

        //rope
        if (GameObject.Find ("scissor").transform.position.x >= 0.746723f) {
            if (GameObject.Find ("scissor").transform.position.x <= 1.846723f) {
                if (GameObject.Find ("scissor").transform.position.y > 1.230213f) {
                    if (GameObject.Find ("scissor").transform.position.y < 1.830213f) {
                        // Rope 1 zone (x 0.746723 to 1.846723, y 1.230213 to 1.830213). Cutting
                        // rotates the two halves to z 38 and -38 in 0.1 s, and the second
                        // rotation's completion calls onrope1 to drop them.
                        if (isrope1 == false) {
                            GameObject.Find ("scissor").GetComponent<tk2dSpriteAnimator> ().Play ();
                            isrope1 = true;
                            GameObject.Find ("sound_knife").audio.Play ();
                            iTween.RotateTo (GameObject.Find ("rope1a"), iTween.Hash ("z", 38, "time", 0.1f));
                            iTween.RotateTo (GameObject.Find ("rope1b"), iTween.Hash ("z", -38, "time", 0.1f, "oncomplete", "onrope1", "oncompletetarget", this.gameObject));
                        }
                    }
                }
            }
        }

        // Rope 2 zone. Its rectangle overlaps rope 3's (x 0.4484105 to 0.70057568, y 0.241072 to
        // 0.7782693), so a scissor held there can cut both ropes in the same frame.
        if (GameObject.Find ("scissor").transform.position.x >= 0.4484105f) {
            if (GameObject.Find ("scissor").transform.position.x <= 1.5484105f) {
                if (GameObject.Find ("scissor").transform.position.y > 0.241072f) {
                    if (GameObject.Find ("scissor").transform.position.y < 0.841072f) {
                        if (isrope2 == false) {
                            GameObject.Find ("scissor").GetComponent<tk2dSpriteAnimator> ().Play ();
                            isrope2 = true;
                            GameObject.Find ("sound_knife").audio.Play ();
                            iTween.RotateTo (GameObject.Find ("rope2a"), iTween.Hash ("z", 38, "time", 0.1f));
                            iTween.RotateTo (GameObject.Find ("rope2b"), iTween.Hash ("z", -38, "time", 0.1f, "oncomplete", "onrope2", "oncompletetarget", this.gameObject));
                        }
                    }
                }
            }
        }
        // Rope 3 zone, with the same steps as rope 1 and onrope3 as its callback.
        if (GameObject.Find ("scissor").transform.position.x >= -0.39942432f) {
            if (GameObject.Find ("scissor").transform.position.x <= 0.70057568f) {
                if (GameObject.Find ("scissor").transform.position.y > 0.1782693f) {
                    if (GameObject.Find ("scissor").transform.position.y < 0.7782693f) {
                        if (isrope3 == false) {
                            GameObject.Find ("scissor").GetComponent<tk2dSpriteAnimator> ().Play ();
                            isrope3 = true;
                            GameObject.Find ("sound_knife").audio.Play ();
                            iTween.RotateTo (GameObject.Find ("rope3a"), iTween.Hash ("z", 38, "time", 0.1f));
                            iTween.RotateTo (GameObject.Find ("rope3b"), iTween.Hash ("z", -38, "time", 0.1f, "oncomplete", "onrope3", "oncompletetarget", this.gameObject));
                        }
                    }
                }
            }
        }

        // Rope 4 zone, with the same steps and onrope4 as its callback.
        if (GameObject.Find ("scissor").transform.position.x >= 0.6996207f) {
            if (GameObject.Find ("scissor").transform.position.x <= 1.7996207f) {
                if (GameObject.Find ("scissor").transform.position.y > -1.0934828f) {
                    if (GameObject.Find ("scissor").transform.position.y < -0.4934828f) {
                        if (isrope4 == false) {
                            GameObject.Find ("scissor").GetComponent<tk2dSpriteAnimator> ().Play ();
                            isrope4 = true;
                            GameObject.Find ("sound_knife").audio.Play ();
                            iTween.RotateTo (GameObject.Find ("rope4a"), iTween.Hash ("z", 38, "time", 0.1f));
                            iTween.RotateTo (GameObject.Find ("rope4b"), iTween.Hash ("z", -38, "time", 0.1f, "oncomplete", "onrope4", "oncompletetarget", this.gameObject));
                        }
                    }
                }
            }
        }
        // Rope 5 zone, with the same steps and onrope5 as its callback.
        if (GameObject.Find ("scissor").transform.position.x >= 0.915374f) {
            if (GameObject.Find ("scissor").transform.position.x <= 2.015374f) {
                if (GameObject.Find ("scissor").transform.position.y > -1.99918f) {
                    if (GameObject.Find ("scissor").transform.position.y < -1.39918f) {
                        if (isrope5 == false) {
                            GameObject.Find ("scissor").GetComponent<tk2dSpriteAnimator> ().Play ();
                            isrope5 = true;
                            GameObject.Find ("sound_knife").audio.Play ();
                            iTween.RotateTo (GameObject.Find ("rope5a"), iTween.Hash ("z", 38, "time", 0.1f));
                            iTween.RotateTo (GameObject.Find ("rope5b"), iTween.Hash ("z", -38, "time", 0.1f, "oncomplete", "onrope5", "oncompletetarget", this.gameObject));
                        }
                    }
                }
            }
        }
        // Rope 6 zone, the lowest one (y -3.197369 to -2.597369), with onrope6 as its callback.
        if (GameObject.Find ("scissor").transform.position.x >= 1.264844f) {
            if (GameObject.Find ("scissor").transform.position.x <= 2.364844f) {
                if (GameObject.Find ("scissor").transform.position.y > -3.197369f) {
                    if (GameObject.Find ("scissor").transform.position.y < -2.597369f) {
                        if (isrope6 == false) {
                            GameObject.Find ("scissor").GetComponent<tk2dSpriteAnimator> ().Play ();
                            isrope6 = true;
                            GameObject.Find ("sound_knife").audio.Play ();
                            iTween.RotateTo (GameObject.Find ("rope6a"), iTween.Hash ("z", 38, "time", 0.1f));
                            iTween.RotateTo (GameObject.Find ("rope6b"), iTween.Hash ("z", -38, "time", 0.1f, "oncomplete", "onrope6", "oncompletetarget", this.gameObject));
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Called by iTween once rope1b has rotated. Both halves fall to y -8.23, then the rope pointer
    /// is hidden and AllRope checks whether this was the last rope.
    /// </summary>
    void onrope1(){
        iTween.MoveTo (GameObject.Find ("rope1a"), iTween.Hash ("y", -8.23f, "easeType", iTween.EaseType.spring, "time", 1f, "speed", 1f));
        iTween.MoveTo (GameObject.Find ("rope1b"), iTween.Hash ("y", -8.23f, "easeType", iTween.EaseType.spring, "time", 0.1f, "speed", 1f));
        FlagRope ();
        AllRope ();
    }
    
    /// <summary>
    /// Same as onrope1, for rope 2.
    /// </summary>
    void onrope2(){
        iTween.MoveTo (GameObject.Find ("rope2a"), iTween.Hash ("y", -8.23f, "easeType", iTween.EaseType.spring, "time", 1f, "speed", 1f));
        iTween.MoveTo (GameObject.Find ("rope2b"), iTween.Hash ("y", -8.23f, "easeType", iTween.EaseType.spring, "time", 0.1f, "speed", 1f));
        FlagRope ();
        AllRope ();
    }
    /// <summary>
    /// Same as onrope1, for rope 3.
    /// </summary>
    void onrope3(){
        iTween.MoveTo (GameObject.Find ("rope3a"), iTween.Hash ("y", -8.23f, "easeType", iTween.EaseType.spring, "time", 1f, "speed", 1f));
        iTween.MoveTo (GameObject.Find ("rope3b"), iTween.Hash ("y", -8.23f, "easeType", iTween.EaseType.spring, "time", 0.1f, "speed", 1f));
        FlagRope ();
        AllRope ();
    }
    /// <summary>
    /// Same as onrope1, for rope 4.
    /// </summary>
    void onrope4(){
        iTween.MoveTo (GameObject.Find ("rope4a"), iTween.Hash ("y", -8.23f, "easeType", iTween.EaseType.spring, "time", 1f, "speed", 1f));
        iTween.MoveTo (GameObject.Find ("rope4b"), iTween.Hash ("y", -8.23f, "easeType", iTween.EaseType.spring, "time", 0.1f, "speed", 1f));
        FlagRope ();
        AllRope ();
    }
    /// <summary>
    /// Same as onrope1, for rope 5.
    /// </summary>
    void onrope5(){
        iTween.MoveTo (GameObject.Find ("rope5a"), iTween.Hash ("y", -8.23f, "easeType", iTween.EaseType.spring, "time", 1f, "speed", 1f));
        iTween.MoveTo (GameObject.Find ("rope5b"), iTween.Hash ("y", -8.23f, "easeType", iTween.EaseType.spring, "time", 0.1f, "speed", 1f));
        FlagRope ();
        AllRope ();
    }
    /// <summary>
    /// Same as onrope1, for rope 6.
    /// </summary>
    void onrope6(){
        iTween.MoveTo (GameObject.Find ("rope6a"), iTween.Hash ("y", -8.23f, "easeType", iTween.EaseType.spring, "time", 1f, "speed", 1f));
        iTween.MoveTo (GameObject.Find ("rope6b"), iTween.Hash ("y", -8.23f, "easeType", iTween.EaseType.spring, "time", 0.1f, "speed", 1f));
        FlagRope ();
        AllRope ();
    }
    /// <summary>
    /// Passes only when all six rope flags are set and it has not run before. It then removes the
    /// scissor's drag, drops the scissor, and arms btn_cutter with a pulse and sparkles. Every
    /// onropeN calls it, but the isallrope guard makes the arming happen once.
    /// </summary>
    void AllRope(){
        if(!isallrope && isrope1 && isrope2 && isrope3 && isrope4 && isrope5 && isrope6){
            isallrope = true;
            Destroy(GameObject.Find("scissor").GetComponent<DragSpa>());
            iTween.MoveTo (GameObject.Find ("scissor"), iTween.Hash ("y", -8f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f));
            Utils.ZoomInOutModifier(GameObject.Find("btn_cutter"),0.5f, 1.1f, 1.1f, 1.1f);
            GameObject.Find ("btn_cutter").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1.0f);
            GameObject.Find("btn_cutter").AddComponent<tk2dButton>();
            GameObject.Find("btn_cutter").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
            GameObject.Find("btn_cutter").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
            GameObject.Find("btn_cutter").GetComponent<tk2dButton>().messageNameTU = "cutter";
            playSparkles();
        }
    }
    /// <summary>
    /// Hides the rope pointer when any rope flag is set. Since it runs right after a cut, the first
    /// finished cut hides it.
    /// </summary>
    void FlagRope(){
        if(isrope1 || isrope2 || isrope3 || isrope4 || isrope5 || isrope6){
            GameManager.Instance.pointer_rope.SetActive(false);
        }
    }
    /// <summary>
    /// Handler for the btn_scissor message. It shows and pulses the rope pointer and tweens the
    /// scissor in to x -0.6218502. OncutterComplete fires on arrival and arms the six rope zones.
    /// The button's pulse tween and tk2dButton are removed and the sprite dims to 0.7, so the
    /// button cannot start the step a second time.
    /// </summary>
    void scissor (){
        
        GameManager.Instance.pointer_rope.SetActive(true);
        Utils.ZoomInOutModifier(GameManager.Instance.pointer_rope,0.5f, 1.1f, 1.1f, 1.1f);
        iTween.MoveTo (GameObject.Find ("scissor"), iTween.Hash ("x", -0.6218502f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f, "oncomplete", "OncutterComplete", "oncompletetarget", this.gameObject));

        Destroy(GameObject.Find("btn_scissor").GetComponent<iTween>());
        Destroy(GameObject.Find("btn_scissor").GetComponent<tk2dButton>());
        GameObject.Find("btn_scissor").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.7f);
    }
    

    /// <summary>
    /// Sorting order 100 draws the magnifier sparkles in front of any sprite with a lower order.
    /// </summary>
    void playSparkles(){
        GameObject.Find("sound_sparkles").audio.Play();
        GameObject.Find("sparkles_magnafier").GetComponent<ParticleSystem>();
        GameObject.Find("sparkles_magnafier").renderer.sortingOrder = 100;
        GameObject.Find("sparkles_magnafier").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Handler for the nxtbtn message, which ends the scene. It moves DepthMask, lowers the stored
    /// play_count, plays the final sparkles and slides the frame in to x 0.43.
    /// </summary>
    void next(){
        
        iTween.MoveTo (GameObject.Find ("DepthMask") ,iTween.Hash("x",2.92f,"easeType",iTween.EaseType.easeOutBounce,"time",1f));
        // play_count drops by one each time the scene ends. From the default 0 it becomes -1,
        // which still satisfies the <= 0 check in Start.
        PlayerPrefs.SetInt("play_count", PlayerPrefs.GetInt("play_count",0)-1);
        playfinalSparkles();
        GameObject.Find("btnpress").audio.Play();
        iTween.MoveTo(GameObject.Find("frame"),iTween.Hash("x",0.43f,"speed",8f,"time",0.5f));
        // The fb_dialog count is shown as text, and a value of exactly 1 blanks the "s" label,
        // mirroring how Start treats play_count.
        GameObject.Find("fb_share").GetComponent<tk2dTextMesh>().text = "" + PlayerPrefs.GetInt("fb_dialog",0);
        if(PlayerPrefs.GetInt("fb_dialog",0) == 1){
            GameObject.Find("s").GetComponent<tk2dTextMesh>().text = "";
        }

        // The "move" object drops in 0.1 s, and its completion calls OnfinalComplete, which shows
        // a Chartboost ad.
        iTween.MoveTo(GameObject.Find("move"),iTween.Hash("y",-8f,"time",0.1f,"easeType",iTween.EaseType.linear,"oncomplete","OnfinalComplete","oncompletetarget",this.gameObject));
        
        iTween.MoveTo(GameObject.Find("all_btns"),iTween.Hash("y",-8f,"time",0.5f,"easeType",iTween.EaseType.linear));
         iTween.MoveTo(GameObject.Find("btns"),iTween.Hash("y",-8f,"time",0.5f,"easeType",iTween.EaseType.linear));
        
        // A positive fb_dialog count slides fb_btns to x -6 and brings fb_dialog in. Otherwise
        // fb_btns stops at x -2.88, the same place cross() leaves it.
        if(PlayerPrefs.GetInt("fb_dialog",0) > 0){
            iTween.MoveTo(GameObject.Find("fb_btns"),iTween.Hash("x",-6,"speed",5f));
            iTween.MoveTo(GameObject.Find("fb_dialog"),iTween.Hash("x",0.02f,"speed",5.5f,"time",0.5f));
            
        }else{
            iTween.MoveTo(GameObject.Find("fb_btns"),iTween.Hash("x",-2.88,"speed",5f));
            
        }
        AdsHandler.Instance.LogScreenGoogleAnalytic("Final Scene");
    }
    /// <summary>
    /// Closes the fb dialog: fb_dialog leaves to x -8.94 and fb_btns returns to x -2.88.
    /// </summary>
    void cross(){
        GameObject.Find("btnpress").audio.Play();
        iTween.MoveTo(GameObject.Find("fb_btns"),iTween.Hash("x",-2.88,"speed",5f));
        iTween.MoveTo(GameObject.Find("fb_dialog"),iTween.Hash("x",-8.94f,"speed",5.5f,"time",0.5f));
    }
    /// <summary>
    /// Coroutine, so it runs only when started with StartCoroutine. It plays the camera sound,
    /// shows the white sprite at full alpha for 0.5 s, hides it, then calls CaptureButtonUp on
    /// FSCMainScript.
    /// </summary>
    IEnumerator White(){
        GameObject.Find("camera").audio.Play();
        GameObject.Find ("white").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
        yield return new WaitForSeconds(0.5f);
        GameObject.Find ("white").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
        FSCMainScript.Instance.CaptureButtonUp();
    }

    /// <summary>
    /// Completion target of the "move" tween in next(); it requests the Chartboost ad.
    /// </summary>
    void OnfinalComplete(){
        AdsController.ShowChartboostManually();
    }

    /// <summary>
    /// Reactivates the btns group stored in GameManager during Start.
    /// </summary>
    void OndialogComplete(){
        GameManager.Instance.btns.SetActive(true);
    }
    /// <summary>
    /// Reloads by build index 11 after the press sound.
    /// </summary>
    void restore(){
        GameObject.Find("btnpress").audio.Play();
        Application.LoadLevel(11);
    }
    /// <summary>
    /// Destroys the in_game_sound object before loading build index 1, so that object does not
    /// carry into the next scene.
    /// </summary>
    void home(){
        GameObject.Find("btnpress").audio.Play();
        Destroy (GameObject.Find ("in_game_sound"));
        Application.LoadLevel(1);
    }

    /// <summary>
    /// Plays the three final particle systems at sorting order 100, along with the sparkle sound.
    /// </summary>
    void playfinalSparkles(){
        GameObject.Find ("sound_sparkles").audio.Play ();
        GameObject.Find ("sp1").GetComponent<ParticleSystem> ();
        GameObject.Find ("sp1").renderer.sortingOrder = 100;
        GameObject.Find ("sp1").GetComponent<ParticleSystem> ().Play ();
        GameObject.Find ("sp2").GetComponent<ParticleSystem> ();
        GameObject.Find ("sp2").renderer.sortingOrder = 100;
        GameObject.Find ("sp2").GetComponent<ParticleSystem> ().Play ();
        GameObject.Find ("sp3").GetComponent<ParticleSystem> ();
        GameObject.Find ("sp3").renderer.sortingOrder = 100;
        GameObject.Find ("sp3").GetComponent<ParticleSystem> ().Play ();
    }
    /// <summary>
    /// Completion target of the entry tweens in scissor(), cutter() and tweezer(). Each call clears
    /// all six rope flags, which is what arms the scissor zones after scissor().
    /// </summary>
    void OncutterComplete(){
        
        isrope1 = false;
        isrope2 = false;
        isrope3 = false;
        isrope4 = false;
        isrope5 = false;
        isrope6 = false;
    }
    /// <summary>
    /// Handler for btn_cutter, armed by AllRope. It shows pointer_cut1, tweens the cutter in, and
    /// disables and dims the button the same way scissor() does.
    /// </summary>
    void cutter(){
        GameManager.Instance.pointer_cut1.SetActive(true);
        Utils.ZoomInOutModifier(GameManager.Instance.pointer_cut1,0.5f, 1.1f, 1.1f, 1.1f);
        iTween.MoveTo (GameObject.Find ("cutter"), iTween.Hash ("x", -0.6218502f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f, "oncomplete", "OncutterComplete", "oncompletetarget", this.gameObject));
        
        
        Destroy(GameObject.Find("btn_cutter").GetComponent<iTween>());
        Destroy(GameObject.Find("btn_cutter").GetComponent<tk2dButton>());
        GameObject.Find("btn_cutter").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.7f);
    }
    /// <summary>
    /// Runs after crab1 has dropped. It hides pointer_cut1 and parks the cutter at (3.55,
    /// 1.670023), where it stays because its DragSpa was removed in the zone. The cut1 panel then
    /// slides in to x 0.
    /// </summary>
    void oncrab1(){
        GameManager.Instance.pointer_cut1.SetActive(false);
        GameObject.Find("cutter").transform.position = new Vector2 (3.55f,1.670023f);
        iTween.MoveTo(GameObject.Find("cut1"),iTween.Hash("x",0f,"easeType",iTween.EaseType.spring,"time",0.5f));
    }
    /// <summary>
    /// Runs after crab2 has dropped: it hides pointer_cut2, parks the cutter at the same spot and
    /// slides the cut2 panel in.
    /// </summary>
    void oncrab2(){
        GameManager.Instance.pointer_cut2.SetActive(false);
        GameObject.Find("cutter").transform.position = new Vector2 (3.55f,1.670023f);
        iTween.MoveTo(GameObject.Find("cut2"),iTween.Hash("x",0f,"easeType",iTween.EaseType.spring,"time",  0.5f));
    }
    /// <summary>
    /// Called by zoomed_cut1's animator when its clip completes. It plays sparkles, hides crab_cut1
    /// and sends cut1 away. It then gives the cutter a fresh DragSpa and brings it back to x -0.38,
    /// with pointer_cut2 pulsing for the second cut.
    /// </summary>
    void OnAnimationCut1Complete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        playSparkles();
        GameObject.Find ("crab_cut1").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
        iTween.MoveTo(GameObject.Find("cut1"),iTween.Hash("x",-8.23f,"easeType",iTween.EaseType.spring,"time",0.5f));
        GameObject.Find("cutter").AddComponent<DragSpa>();

        iTween.MoveTo(GameObject.Find("cutter"),iTween.Hash("x",-0.38f,"easeType",iTween.EaseType.easeOutBounce,"time",1f));
        GameManager.Instance.pointer_cut2.SetActive(true);
       Utils.ZoomInOutModifier(GameManager.Instance.pointer_cut2,0.5f, 1.1f, 1.1f, 1.1f);


    }

    /// <summary>
    /// Called when zoomed_cut2's clip completes. After hiding crab_cut2 and sending cut2 away, it
    /// arms btn_tweezer, which opens the twig and ice steps.
    /// </summary>
    void OnAnimationCut2Complete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
    {
        playSparkles();
        GameObject.Find ("crab_cut2").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
        iTween.MoveTo(GameObject.Find("cut2"),iTween.Hash("x",-8.23f,"easeType",iTween.EaseType.spring,"time",0.5f));
        GameObject.Find ("btn_tweezer").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1.0f);
        Utils.ZoomInOutModifier(GameObject.Find("btn_tweezer"),0.5f, 1.1f, 1.1f, 1.1f);

        GameObject.Find("btn_tweezer").AddComponent<tk2dButton>();
        GameObject.Find("btn_tweezer").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
        GameObject.Find("btn_tweezer").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
        GameObject.Find("btn_tweezer").GetComponent<tk2dButton>().messageNameTU = "tweezer";
    } 
    /// <summary>
    /// Handler for btn_tweezer. It shows pointer_blotch1 and tweens the tweezer in, which also
    /// calls OncutterComplete on arrival, then disables and dims the button.
    /// </summary>
    void tweezer(){
        GameManager.Instance.pointer_blotch1.SetActive(true);
        Utils.ZoomInOutModifier(GameManager.Instance.pointer_blotch1,0.5f, 1.1f, 1.1f, 1.1f);
        iTween.MoveTo (GameObject.Find ("tweezer"), iTween.Hash ("x", -0.6218502f, "easeType", iTween.EaseType.easeOutBounce, "time", 1f, "oncomplete", "OncutterComplete", "oncompletetarget", this.gameObject));


        Destroy(GameObject.Find("btn_tweezer").GetComponent<iTween>());
        Destroy(GameObject.Find("btn_tweezer").GetComponent<tk2dButton>());
        GameObject.Find("btn_tweezer").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.7f);
    }
    /// <summary>
    /// Runs after twig1 has dropped. It hides pointer_blotch1, parks the tweezer off to the right
    /// and slides the ice1 panel in for the icecube1 zone.
    /// </summary>
    void ontwig1(){
        GameManager.Instance.pointer_blotch1.SetActive(false);
        GameObject.Find("tweezer").transform.position = new Vector2(3.55f, 1.670023f);
        iTween.MoveTo(GameObject.Find("ice1"),iTween.Hash("x",0f,"easeType",iTween.EaseType.spring,"time",0.5f));
      
    }
    /// <summary>
    /// Runs after twig2 has dropped. It removes the DragSpa the second tweezer zone left in place,
    /// parks the tweezer and slides the ice2 panel in.
    /// </summary>
    void ontwig2(){
        GameManager.Instance.pointer_blotch2.SetActive(false);
        Destroy(GameObject.Find ("tweezer").GetComponent<DragSpa> ());
        GameObject.Find("tweezer").transform.position = new Vector2(3.55f, 1.670023f);
        iTween.MoveTo(GameObject.Find("ice2"),iTween.Hash("x",0f,"easeType",iTween.EaseType.spring,"time",0.5f));
    }

    /// <summary>
    /// Handler for star1, armed by the icecube2 zone. It hides pointer_burn1, removes the star's
    /// pulse and button, slides wound1 in to x 0 for the cotton1 and cream1 steps, and drops the
    /// star away.
    /// </summary>
    void star1(){
        GameManager.Instance.pointer_burn1.SetActive(false);
        Destroy(GameObject.Find("star1").GetComponent<iTween>());
        Destroy(GameObject.Find("star1").GetComponent<tk2dButton>());
        iTween.MoveTo(GameObject.Find("wound1"),iTween.Hash("x",0f,"easeType",iTween.EaseType.spring,"time",0.5f));
        iTween.MoveTo(GameObject.Find("star1"),iTween.Hash("y",-8f,"easeType",iTween.EaseType.spring,"time",0.5f));
       
    }
    /// <summary>
    /// Handler for star2, armed by the cream1 second phase. It drops the star, hides pointer_burn2,
    /// removes its pulse and button, and slides wound2 in for cotton2 and cream2.
    /// </summary>
    void star2(){
        iTween.MoveTo(GameObject.Find("star2"),iTween.Hash("y",-8f,"easeType",iTween.EaseType.spring,"time",0.5f));
        GameManager.Instance.pointer_burn2.SetActive(false);
        Destroy(GameObject.Find("star2").GetComponent<iTween>());
        Destroy(GameObject.Find("star2").GetComponent<tk2dButton>());
        
        iTween.MoveTo(GameObject.Find("wound2"),iTween.Hash("x",0f,"easeType",iTween.EaseType.spring,"time",0.5f));

    }

    /// <summary>
    /// Handler for btn_meter, armed when cream2 finishes. It dims the button, shows the thermometer
    /// and moves DepthMask linearly to y 3.113861 over 8 s. Endtharameter runs when that tween
    /// completes.
    /// </summary>
    void meter(){
        
        Destroy(GameObject.Find("btn_meter").GetComponent<iTween>());
        Destroy(GameObject.Find("btn_meter").GetComponent<tk2dButton>());
        GameObject.Find("btn_meter").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.7f);

        GameObject.Find ("thermometer_mouth").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
        iTween.MoveTo(GameObject.Find("thermometer_back"),iTween.Hash("x",1.88f,"easeType",iTween.EaseType.spring,"time",0.5f));

        iTween.MoveTo(GameObject.Find("DepthMask"),iTween.Hash("y",3.113861f,"time",8f,"easeType",iTween.EaseType.linear,"oncomplete","Endtharameter","oncompletetarget",this.gameObject));
        isthermo = true;
    }
    /// <summary>
    /// Ends the thermometer step: it hides the thermometer mouth sprite and arms btn_bottle with a
    /// pulse and sparkles.
    /// </summary>
    void Endtharameter(){
        GameObject.Find ("thermometer_mouth").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
        isthermo = false;
        GameObject.Find ("btn_bottle").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1.0f);
        GameObject.Find("btn_bottle").AddComponent<tk2dButton>();
        GameObject.Find("btn_bottle").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
        GameObject.Find("btn_bottle").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
        GameObject.Find("btn_bottle").GetComponent<tk2dButton>().messageNameTU = "bottle";
        Utils.ZoomInOutModifier(GameObject.Find("btn_bottle"),0.5f, 1.1f, 1.1f, 1.1f);
        playSparkles();
    }

    /// <summary>
    /// Handler for btn_bottle. It dims the button, brings the ice pack in to x 0.61 with a pulse,
    /// and moves DepthMask to y 1.81 over 8 s, after which Endbottle runs.
    /// </summary>
    void bottle(){
        Destroy(GameObject.Find("btn_bottle").GetComponent<iTween>());
        Destroy(GameObject.Find("btn_bottle").GetComponent<tk2dButton>());
        GameObject.Find("btn_bottle").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.7f);
        iTween.MoveTo(GameObject.Find("ice_pack"),iTween.Hash("x",0.61f,"easeType",iTween.EaseType.spring,"time",0.5f));
        Utils.ZoomInOutModifier(GameObject.Find("ice_pack"),0.5f, 1.1f, 1.1f, 1.1f);
        isbottle = true;
        iTween.MoveTo(GameObject.Find("DepthMask"),iTween.Hash("y",1.81f,"time",8f,"easeType",iTween.EaseType.linear,"oncomplete","Endbottle","oncompletetarget",this.gameObject));
        
    }


    /// <summary>
    /// Ends the bottle step: the ice pack goes back out to x 3.3, the thermometer back leaves to x
    /// 4.88 and btn_towel is armed with a pulse and sparkles.
    /// </summary>
    void Endbottle(){
        GameObject.Find ("thermometer_mouth").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
        iTween.MoveTo(GameObject.Find("ice_pack"),iTween.Hash("x",3.3f,"easeType",iTween.EaseType.spring,"time",0.5f));
        isthermo = false;
        GameObject.Find ("btn_towel").transform.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1.0f);
        GameObject.Find("btn_towel").AddComponent<tk2dButton>();
        GameObject.Find("btn_towel").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
        GameObject.Find("btn_towel").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
        GameObject.Find("btn_towel").GetComponent<tk2dButton>().messageNameTU = "towel";
        iTween.MoveTo(GameObject.Find("thermometer_back"),iTween.Hash("x",4.88f,"easeType",iTween.EaseType.spring,"time",0.5f));
        Utils.ZoomInOutModifier(GameObject.Find("btn_towel"),0.5f, 1.1f, 1.1f, 1.1f);
        playSparkles();
    }

    /// <summary>
    /// Handler for btn_towel. The towel stops at x -0.8074083, left of the towel zone's edge at
    /// -0.3895137, so drying starts only once the player drags it into the zone.
    /// </summary>
    void towel(){
        Destroy(GameObject.Find("btn_towel").GetComponent<iTween>());
        Destroy(GameObject.Find("btn_towel").GetComponent<tk2dButton>());
        GameObject.Find("btn_towel").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.7f);

        iTween.MoveTo(GameObject.Find("towel"),iTween.Hash("x",-0.8074083f,"easeType",iTween.EaseType.spring,"time",0.5f));
    }
    /// <summary>
    /// Loads the CharacterSelection scene after the press sound.
    /// </summary>
    void play_cross(){
        GameObject.Find("btnpress").audio.Play();
        Application.LoadLevel((int)Scenes.CharacterSelection);
    }
}
