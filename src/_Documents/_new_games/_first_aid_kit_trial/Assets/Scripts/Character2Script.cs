/*
 * Drives a step-by-step treatment scene and its final screen. Start caches and hides the hint
 * pointers, and Update checks, every frame, the world positions of draggable tools (ice cubes,
 * creams, needles, tweezer, extinguisher, knife) against fixed rectangular zones. While a tool
 * sits in its zone, the matching sprite alpha moves by a fixed amount per frame. When the alpha
 * passes its limit, a one-shot flag is set, dragging is removed by destroying the tool's DragSpa,
 * the tool is tweened out of the zone, and the next step is unlocked. Unlocking means adding a
 * tk2dButton aimed at FinalSceneObject with a message name matching a handler here, or showing a
 * pointer cached on GameManager.Instance; handlers, iTween oncomplete callbacks and tk2d
 * animation-complete events then carry the sequence on to the x-ray and the final screen.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The tk2dButton message names (knife, fire, tweezer, cream, burn1, burn2, ice, blotch1, blotch2,
/// xray) and the iTween oncomplete names (onfork, onbottle, onspegheti1-6, OnfinalComplete) are
/// plain strings resolved by method name. Renaming any of these methods breaks its step without a
/// compile error.
/// </summary>
public class Character2Script : MonoBehaviour {

	/// <summary>
	/// One-shot completion flags. Each is set when its step first finishes and guards the matching
	/// zone test in Update, so the step cannot run twice. The bottle zone also requires isfork, and
	/// isallrope is set only once all six rope flags are true.
	/// </summary>
	private bool isneedle1;
	private bool isneedle2;
	private bool isfork;
	private bool isbottle;
	private bool isknife;
	private bool isrope1;
	private bool isrope2;
	private bool isrope3;
	private bool isrope4;
	private bool isrope5;
	private bool isrope6;
	private bool isallrope;
	private bool isfire;
	private bool iswound;
	private bool iscream1;
	private bool iscream2;
	/// <summary>
	/// Fade values stepped by a fixed amount per frame in Update, so each fade lasts a number of
	/// frames rather than seconds. The wound-cream values rise from 0 while a cream is applied,
	/// then fall back to 0.
	/// </summary>
	private float alpha_smoke;
	private float alpha_cream1;
	private float alpha_woundcream1;
	private float alpha_cream2;
	private float alpha_woundcream2;
	private float alpha_blotch1;
	private float alpha_blotch2;
	private bool isburn1;
	private bool isburn2;
	private bool isblotch1;
	private bool isblotch2;
	
	
	// Use this for initialization
	void Start ()
	{
		// Blotch and cream tube alphas start fully opaque at 1.0 and count down; the wound-cream
		// and smoke alphas start at 0 and count up.
		isburn1 = false;
		isburn2 = false;
		isblotch1 = false;
		isblotch2 = false;
		alpha_blotch1 = 1.0f;
		alpha_blotch2 = 1.0f;
		alpha_cream1 = 1.0f;
		alpha_woundcream1 = 0.0f;
		alpha_cream2 = 1.0f;
		alpha_woundcream2 = 0.0f;
		isneedle1 = false; 
		isneedle2 = false; 
		iswound = false; 
		isfire = false;
		isrope2 = false;
		isrope3 = false;
		isrope4 = false;
		isrope5 = false;
		isrope6 = false;
		isallrope = false;
		isbottle = false;
		iscream1 = false;
		iscream2 = false;
		// The extinguisher zone test in Update also requires this shared flag, so smoke cannot
		// build up while it stays false.
		GameManager.Instance.isfireTap = false;
		alpha_smoke = 0.0f;
		
		// GameObject.Find only returns active objects, so each pointer must be captured here,
		// before it is deactivated below. Later code reaches these objects only through the
		// references stored on GameManager.Instance, never by name.
		GameManager.Instance.btns = GameObject.Find("btns");
		GameManager.Instance.pointer_rope = GameObject.Find("pointer_rope");
		GameManager.Instance.pointer_blotch1 = GameObject.Find("pointer_blotch1");
		GameManager.Instance.pointer_blotch2 = GameObject.Find("pointer_blotch2");
		GameManager.Instance.pointer_burn1 = GameObject.Find("pointer_burn1");
		GameManager.Instance.pointer_burn2 = GameObject.Find("pointer_burn2");
		GameManager.Instance.pointer_cut2 = GameObject.Find("pointer_bottle");
		GameManager.Instance.pointer_cut1 = GameObject.Find("pointer_fork");
		GameManager.Instance.pointer_bottle = GameObject.Find("pointer_bottle");	
		
		// Each pointer stays hidden until the step before it re-enables it through the stored
		// reference.
		GameManager.Instance.pointer_bottle.SetActive(false);
		GameManager.Instance.pointer_rope.SetActive(false);
		GameManager.Instance.pointer_blotch1.SetActive(false);
		GameManager.Instance.pointer_blotch2.SetActive(false);
		GameManager.Instance.pointer_burn1.SetActive(false);
		GameManager.Instance.pointer_burn2.SetActive(false);
		GameManager.Instance.pointer_cut2.SetActive(false);
		GameManager.Instance.pointer_cut1.SetActive(false);
		
		// xray_anim and btn_fire get the modifier from the start; every other button gets it only
		// when its step is unlocked.
		Utils.ZoomInOutModifier(GameObject.Find("xray_anim"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find("btn_fire"), 0.5f, 1.1f, 1.1f, 1.1f);
		
		// A higher sortingOrder draws on top within the same sorting layer, so smoke (21) renders
		// over the soot emitters black1 to black5 (8).
		GameObject.Find("smoke").GetComponent<ParticleSystem>();
		GameObject.Find("smoke").renderer.sortingOrder = 21;
		
		GameObject.Find("black1").GetComponent<ParticleSystem>();
		GameObject.Find("black1").renderer.sortingOrder = 8;
		
		GameObject.Find("black2").GetComponent<ParticleSystem>();
		GameObject.Find("black2").renderer.sortingOrder = 8;
		
		GameObject.Find("black3").GetComponent<ParticleSystem>();
		GameObject.Find("black3").renderer.sortingOrder = 8;
		
		GameObject.Find("black4").GetComponent<ParticleSystem>();
		GameObject.Find("black4").renderer.sortingOrder = 8;
		
		GameObject.Find("black5").GetComponent<ParticleSystem>();
		GameObject.Find("black5").renderer.sortingOrder = 8;

		// The five soot overlays start fully transparent. They are raised to 0.6 alpha once the
		// fire is out and cleared back to 0 after the x-ray animation.
		GameObject.Find("blackness1").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("blackness2").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("blackness3").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("blackness4").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("blackness5").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		
		// The four menu buttons rock toward z = 10 degrees and back continuously, using pingPong
		// looping.
		iTween.RotateTo(GameObject.Find("btn_home"),
		                iTween.Hash("z", 10, "speed", 35.0f,
		              "time", 2.0f,"loopType", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("btn_fb"),
		                iTween.Hash("z", 10, "speed", 35.0f,
		              "time", 2.0f,"loopType", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("btn_restore"),
		                iTween.Hash("z", 10, "speed", 35.0f,
		              "time", 2.0f,"loopType", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("btn_capture"),
		                iTween.Hash("z", 10, "speed", 35.0f,
		              "time", 2.0f,"loopType", iTween.LoopType.pingPong));
		
		AdsHandler.Instance.LogScreenGoogleAnalytic ("character 2 scene");
	}
	
	// Update is called once per frame
	void Update ()
	{

		// On Android the back key arrives as KeyCode.Escape; the level loaded is the build index
		// held by Scenes.Ecommerce. Every test below looks objects up by name each frame, so a
		// renamed scene object makes Find return null and throws here.
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel((int)Scenes.Ecommerce);
		
		// Icecube2 zone: x in [-0.591644, 1.408356] and y in (-1.2709021, 0.7290979), a 2-unit
		// square. While the cube is held inside and blotch2 is not yet done, the ice sound plays
		// and both blotch2 sprites fade.
		if(GameObject.Find("icecube2").transform.position.x >= -0.591644f)
		{
			if(GameObject.Find("icecube2").transform.position.x <= 1.408356f)
			{
				if(GameObject.Find("icecube2").transform.position.y > -1.2709021f)
				{
					if(GameObject.Find("icecube2").transform.position.y < 0.7290979f && !isblotch2)
					{
						// Starting the sound only when it is not already playing lets it run on
						// while contact continues, instead of restarting every frame.
						if(!GameObject.Find("sound_ice").audio.isPlaying)
						{
							GameObject.Find("sound_ice").audio.Play();
						}
						
						// Stepping down by 0.008 from 1.0 reaches 0 after about 125 frames of
						// contact. Leaving the box pauses the fade, and it resumes from the same
						// alpha on return.
						if(alpha_blotch2 >0.0f){
							alpha_blotch2 -=0.008f;
							GameObject.Find("zoomed_blotch2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_blotch2);
							GameObject.Find("blotch2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_blotch2);
							// On completion the cube loses dragging and is tweened to y = -8,
							// below the zone's -1.27 bound; together with isblotch2 this keeps the
							// block from running again.
							if(alpha_blotch2 <= 0.0f){
								GameObject.Find("sound_ice").audio.Stop();
								playSparkles();
								isblotch2 = true;
								Object.Destroy(GameObject.Find("icecube2").GetComponent<DragSpa>());
									iTween.MoveTo(GameObject.Find("icecube2"),
							          iTween.Hash("y", -8f,"easeType", iTween.EaseType.easeOutBounce,"time", 1.0f));
									iTween.MoveTo(GameObject.Find("ice2"),
							          iTween.Hash("x", -6.65f,"easeType", iTween.EaseType.easeOutBounce,"time", 1.0f));
								
								// Unlocks the x-ray step: the button is made fully opaque and
								// given a tk2dButton that sends xray to FinalSceneObject, matching
								// the xray handler below.
								GameObject.Find("btn_xray").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
								GameObject.Find("btn_xray").AddComponent<tk2dButton>();
								GameObject.Find("btn_xray").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
								GameObject.Find("btn_xray").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
								GameObject.Find("btn_xray").GetComponent<tk2dButton>().messageNameTU = "xray";
								Utils.ZoomInOutModifier(GameObject.Find("btn_xray"), 0.5f, 1.1f, 1.1f, 1.1f);
							}	
						}
					}
				}
			}
		}
		
		// Same zone and fade as icecube2, but for blotch1. This one comes first in the chain,
		// because finishing it makes blotch2 tappable, and tapping blotch2 slides ice2 in.
		if(GameObject.Find("icecube1").transform.position.x >= -0.591644f)
		{
			if(GameObject.Find("icecube1").transform.position.x <= 1.408356f)
			{
				if(GameObject.Find("icecube1").transform.position.y > -1.2709021f)
				{
					if(GameObject.Find("icecube1").transform.position.y < 0.7290979f && !isblotch1)
					{
						if(!GameObject.Find("sound_ice").audio.isPlaying)
						{
							GameObject.Find("sound_ice").audio.Play();
						}
						
						if(alpha_blotch1 >0.0f){
							alpha_blotch1 -=0.008f;
							GameObject.Find("zoomed_blotch1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_blotch1);
							GameObject.Find("blotch1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_blotch1);
							if(alpha_blotch1 <= 0.0f){
								GameObject.Find("sound_ice").audio.Stop();
								playSparkles();
								isblotch1 = true;
								Object.Destroy(GameObject.Find("icecube1").GetComponent<DragSpa>());
									iTween.MoveTo(GameObject.Find("icecube1"),
							          iTween.Hash("y", -8f,"easeType", iTween.EaseType.easeOutBounce,"time", 1.0f));
									iTween.MoveTo(GameObject.Find("ice1"),
							          iTween.Hash("x", -6.65f,"easeType", iTween.EaseType.easeOutBounce,"time", 1.0f));
								// Makes blotch2 a button with message blotch2 and shows its
								// pointer through the cached reference, since the pointer is
								// inactive and cannot be found by name.
								GameObject.Find("blotch2").AddComponent<tk2dButton>();
								GameObject.Find("blotch2").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
								GameObject.Find("blotch2").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
								GameObject.Find("blotch2").GetComponent<tk2dButton>().messageNameTU = "blotch2";
								GameManager.Instance.pointer_blotch2.SetActive(true);
								Utils.ZoomInOutModifier(GameObject.Find("blotch2"), 0.5f, 1.1f, 1.1f, 1.1f);
							}	
						}
					}
				}
			}
		}
		
		// Second phase of the burn2 cream, run every frame while iscream2 is set. Each frame it
		// repeats the DragSpa removal and the slide of cream2 to x = -4.49, left of the cream
		// zone's -0.66 bound. The wound-cream alpha meanwhile falls by 0.012 per frame, fading
		// burn2, cream_wound2 and zoomed_burn2 together; from about 1.0 this takes roughly 84
		// frames.
		if(iscream2)
		{
			Object.Destroy(GameObject.Find("cream2").GetComponent<DragSpa>());
				iTween.MoveTo(GameObject.Find("cream2"),
		          iTween.Hash("x", -4.487794f,"easeType", iTween.EaseType.easeOutBounce,"time", 1.0f));
			if(alpha_woundcream2 >0.0f)
			{
				alpha_woundcream2 -=0.012f;
				GameObject.Find("burn2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_woundcream2);
				GameObject.Find("cream_wound2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_woundcream2);
				GameObject.Find("zoomed_burn2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_woundcream2);
				// Once the wound layer is gone, wound2 slides off to x = -8.23. cream2 is parked
				// at (1.598772, -1.059584); that x is past the zone's 1.336 upper bound, so the
				// zone test below stays false. Clearing iscream2 ends this block, and btn_ice is
				// then unlocked with message ice.
				if(alpha_woundcream2 <= 0.0f){
					iTween.MoveTo(GameObject.Find("wound2"),
		          iTween.Hash("x", -8.23f,"easeType", iTween.EaseType.spring,"time", 0.5f));
					GameObject.Find("cream2").transform.position = new Vector2(1.598772f,-1.059584f);
					GameObject.Find("sound_soap").audio.Stop();	
					iscream2 = false;
					
					GameObject.Find("btn_ice").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
					GameObject.Find("btn_ice").AddComponent<tk2dButton>();
					GameObject.Find("btn_ice").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
					GameObject.Find("btn_ice").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
					GameObject.Find("btn_ice").GetComponent<tk2dButton>().messageNameTU = "ice";
					Utils.ZoomInOutModifier(GameObject.Find("btn_ice"), 0.5f, 1.1f, 1.1f, 1.1f);
					
					playSparkles();
				}
				
			}
		}
		
		// Cream2 zone: x in [-0.6636058, 1.3363942] and y in (-1.1115692, 0.8884308). Each frame
		// inside, the tube fades by 0.008 while the cream layer on the wound gains 0.016, twice as
		// fast.
		if(GameObject.Find("cream2").transform.position.x >= -0.6636058f)
		{
			if(GameObject.Find("cream2").transform.position.x <= 1.3363942f)
			{
				if(GameObject.Find("cream2").transform.position.y > -1.1115692f)
				{
					if(GameObject.Find("cream2").transform.position.y < 0.8884308f && !iscream2)
					{
						if(!GameObject.Find("sound_soap").audio.isPlaying)
						{
							GameObject.Find("sound_soap").audio.Play();
						}
						
						if(alpha_cream2 >0.0f)
						{
							alpha_cream2 -=0.008f;
							alpha_woundcream2 +=0.016f;
							GameObject.Find("cream2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_cream2);
							GameObject.Find("cream_wound2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_woundcream2);
							// The threshold is 0.5, not 0. From 1.0 it takes about 63 frames, by
							// which time alpha_woundcream2 has risen by about 63 x 0.016, roughly
							// 1.0, so the wound cream is fully shown. The tube is then hidden
							// outright, and iscream2 starts the phase above on the next frame,
							// because that block runs earlier in Update.
							if(alpha_cream2 <=0.5)
							{
								GameObject.Find("cream2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, 0);
								GameObject.Find("sound_soap").audio.Stop();
								iscream2 = true;
							}	
						}
					}
				}
			}	
		}
		
		// Same phase as cream2, for cream1 on burn1. On completion it turns burn2 itself into a
		// button with message burn2 and shows its pointer, instead of unlocking a toolbar button.
		if(iscream1)
		{
			Object.Destroy(GameObject.Find("cream1").GetComponent<DragSpa>());
				iTween.MoveTo(GameObject.Find("cream1"),
		          iTween.Hash("x", -4.487794f,"easeType", iTween.EaseType.easeOutBounce,"time", 1.0f));
			if(alpha_woundcream1 >0.0f)
			{
				alpha_woundcream1 -=0.012f;
				GameObject.Find("cream_wound1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_woundcream1);
				GameObject.Find("zoomed_burn1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_woundcream1);
				GameObject.Find("burn1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_woundcream1);
				if(alpha_woundcream1 <= 0.0f){
					iTween.MoveTo(GameObject.Find("wound1"),
		          iTween.Hash("x", -8.23f,"easeType", iTween.EaseType.spring,"time", 0.5f));
					GameObject.Find("cream1").transform.position = new Vector2(1.598772f,-1.059584f);
					GameObject.Find("sound_soap").audio.Stop();	
					iscream1 = false;
					
					GameObject.Find("burn2").AddComponent<tk2dButton>();
					GameObject.Find("burn2").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
					GameObject.Find("burn2").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
					GameObject.Find("burn2").GetComponent<tk2dButton>().messageNameTU = "burn2";
					GameManager.Instance.pointer_burn2.SetActive(true);
					Utils.ZoomInOutModifier(GameObject.Find("burn2"), 0.5f, 1.1f, 1.1f, 1.1f);
					
					playSparkles();
				}
				
			}
		}
		
		// Cream1 uses the same zone bounds and rates as cream2. It parks at the same spot after
		// its phase, which is also outside the zone.
		if(GameObject.Find("cream1").transform.position.x >= -0.6636058f)
		{
			if(GameObject.Find("cream1").transform.position.x <= 1.3363942f)
			{
				if(GameObject.Find("cream1").transform.position.y > -1.1115692f)
				{
					if(GameObject.Find("cream1").transform.position.y < 0.8884308f && !iscream1)
					{
						if(!GameObject.Find("sound_soap").audio.isPlaying)
						{
							GameObject.Find("sound_soap").audio.Play();
						}
						
						if(alpha_cream1 >0.0f)
						{
							alpha_cream1 -=0.008f;
							alpha_woundcream1 +=0.016f;
							GameObject.Find("cream1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_cream1);
							GameObject.Find("cream_wound1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_woundcream1);
							if(alpha_cream1 <=0.5)
							{
								GameObject.Find("cream1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, 0);
								GameObject.Find("sound_soap").audio.Stop();
								iscream1 = true;
							}	
						}
					}
				}
			}	
		}
		
		
		// Needle1 zone: x in [0.0368026, 1.1368026] and y in (-0.6538796, -0.0538796). There is no
		// fade here. The first frame inside sets isneedle1, plays zoomed_cut1, removes dragging
		// and sends the needle to x = -4.49.
		if(GameObject.Find("needle1").transform.position.x >= 0.0368026f)
		{
			if(GameObject.Find("needle1").transform.position.x <= 1.1368026f)
			{
				if(GameObject.Find("needle1").transform.position.y > -0.6538796f)
				{
					if(GameObject.Find("needle1").transform.position.y < -0.0538796f && !isneedle1)
					{
						isneedle1 = true;
						
						GameObject.Find("zoomed_cut1").GetComponent<tk2dSpriteAnimator>().Play();
						// AnimationCompleted is assigned, not added to, so this replaces any
						// handler already on that animator. The rest of the step continues in
						// OnAnimationCut1Complete.
						GameObject.Find("zoomed_cut1").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OnAnimationCut1Complete;
								
						Object.Destroy(GameObject.Find("needle1").GetComponent<DragSpa>());
						iTween.MoveTo(GameObject.Find("needle1"),
					          iTween.Hash("x", -4.487794f,"easeType", iTween.EaseType.easeOutBounce,"time", 1.0f));
					}
				}
			}
		}
		
		// Needle2 uses the same zone. It plays zoomed_cut2 and continues in
		// OnAnimationCut2Complete.
		if(GameObject.Find("needle2").transform.position.x >= 0.0368026f)
		{
			if(GameObject.Find("needle2").transform.position.x <= 1.1368026f)
			{
				if(GameObject.Find("needle2").transform.position.y > -0.6538796f)
				{
					if(GameObject.Find("needle2").transform.position.y < -0.0538796f && !isneedle2)
					{
						isneedle2 = true;
						
						GameObject.Find("zoomed_cut2").GetComponent<tk2dSpriteAnimator>().Play();
						GameObject.Find("zoomed_cut2").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OnAnimationCut2Complete;
								
						Object.Destroy(GameObject.Find("needle2").GetComponent<DragSpa>());
						iTween.MoveTo(GameObject.Find("needle2"),
					          iTween.Hash("x", -4.487794f,"easeType", iTween.EaseType.easeOutBounce,"time", 1.0f));
					}
				}
			}
		}
		// First tweezer zone, a 0.6 square at x in [-0.7115012, -0.1115012], for the fork. It
		// plays the tweezer animation and the knife sound, then drops fork to y = -8.23 with
		// onfork called on this object when the 0.4 s tween ends.
		if(GameObject.Find("tweezer").transform.position.x >= -0.7115012f)
		{
			if(GameObject.Find("tweezer").transform.position.x <= -0.1115012f)
			{
				if(GameObject.Find("tweezer").transform.position.y > -1.39936f)
				{
					if(GameObject.Find("tweezer").transform.position.y < -0.79936f && !isfork)
					{
						GameObject.Find("tweezer").GetComponent<tk2dSpriteAnimator>().Play();
						isfork = true;
						GameObject.Find("sound_knife").audio.Play();
						iTween.MoveTo(GameObject.Find("fork"),
					          iTween.Hash("y", -8.23f,"easeType", iTween.EaseType.spring,"time", 0.4f,
					         			"oncomplete", "onfork",
			         					"oncompletetarget", this.gameObject));
					}
				}
			}
		}
		
		// Second tweezer zone, for the bottle. It also requires isfork, so passing over this box
		// before the fork is done has no effect.
		if(GameObject.Find("tweezer").transform.position.x >= 0.872169f)
		{
			if(GameObject.Find("tweezer").transform.position.x <= 1.472169f)
			{
				if(GameObject.Find("tweezer").transform.position.y > -2.489187f)
				{
					if(GameObject.Find("tweezer").transform.position.y < -1.889187f && !isbottle && isfork)
					{
						GameObject.Find("tweezer").GetComponent<tk2dSpriteAnimator>().Play();
						isbottle = true;
						GameObject.Find("sound_knife").audio.Play();
						iTween.MoveTo(GameObject.Find("bottle"),
					          iTween.Hash("y", -8.23f,"easeType", iTween.EaseType.spring,"time", 0.4f,
					         			"oncomplete", "onbottle",
			         					"oncompletetarget", this.gameObject));
					}
				}
			}
		}		
		//smoke alpha
		if(isfire && alpha_smoke >= 0.0f)
		{
			// Runs after the extinguisher block below sets isfire. alpha_smoke falls from 1.0 by
			// 0.002 per frame, about 500 frames, fading the smoke screen and all five fire sprites
			// together.
			alpha_smoke -=0.002f;
			GameObject.Find("smoke_screen").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_smoke);
			GameObject.Find("fire1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_smoke);
			GameObject.Find("fire2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_smoke);
			GameObject.Find("fire3").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_smoke);
			GameObject.Find("fire4").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_smoke);
			GameObject.Find("fire5").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_smoke);
			// At 0 the fire is out and clearing isfire ends this fade. The extinguisher already
			// sits at y = -8, below its zone's -3.63 bound, so the block below cannot build smoke
			// again. Soot overlays appear at 0.6 alpha with their emitters, and btn_knife is
			// unlocked with message knife.
			if(alpha_smoke <=0.0f)
			{
				playSparkles();
				isfire =false;
				
				GameObject.Find("blackness1").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.6f);
				GameObject.Find("blackness2").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.6f);
				GameObject.Find("blackness3").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.6f);
				GameObject.Find("blackness4").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.6f);
				GameObject.Find("blackness5").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.6f);

				GameObject.Find("black1").GetComponent<ParticleSystem>().Play();
				GameObject.Find("black2").GetComponent<ParticleSystem>().Play();
				GameObject.Find("black3").GetComponent<ParticleSystem>().Play();
				GameObject.Find("black4").GetComponent<ParticleSystem>().Play();
				GameObject.Find("black5").GetComponent<ParticleSystem>().Play();
				Utils.ZoomInOutModifier(GameObject.Find("btn_knife"), 0.5f, 1.1f, 1.1f, 1.1f);
				GameObject.Find("btn_knife").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
				GameObject.Find("btn_knife").AddComponent<tk2dButton>();
				GameObject.Find("btn_knife").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
				GameObject.Find("btn_knife").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
				GameObject.Find("btn_knife").GetComponent<tk2dButton>().messageNameTU = "knife";
			}
		}
		
		//fire move
		if(GameObject.Find("fire_extinguisher").transform.position.x >= -2.23745118f)
		{
			// The extinguisher zone is large: x from -2.23745118 to 2.36254882 (4.6 wide) and y
			// from -3.6267639 to 4.3732361 (8 tall). It acts only while isfireTap is true and the
			// fire is not out. The smoke particles are told to Play on each such frame, and the
			// smoke screen gains 0.008 per frame, reaching 1.0 after about 125 frames.
			if(GameObject.Find("fire_extinguisher").transform.position.x <= 2.36254882f)
			{
				if(GameObject.Find("fire_extinguisher").transform.position.y > -3.6267639f)
				{
					if(GameObject.Find("fire_extinguisher").transform.position.y < 4.3732361f && !isfire && GameManager.Instance.isfireTap)
					{
						GameObject.Find("smoke").GetComponent<ParticleSystem>().Play();
						if(alpha_smoke <1.0f)
						{
							alpha_smoke +=0.008f;
							GameObject.Find("smoke_screen").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1, alpha_smoke);
							// Full smoke sets isfire, which hands over to the fading block above
							// on the next frame. The extinguisher also loses dragging here.
							if(alpha_smoke >= 1.0f){
								isfire = true;
								Object.Destroy(GameObject.Find("fire_extinguisher").GetComponent<DragSpa>());
									iTween.MoveTo(GameObject.Find("fire_extinguisher"),
						          iTween.Hash("y", -8f,"easeType", iTween.EaseType.easeOutBounce,"time", 1.0f));
							}
							
						}	
					}
				}
			}
		}
		
		//knife
		if(GameObject.Find("knife").transform.position.x >= 0.95498f)
		{
			// Six rope zones follow, each 1.1 wide and 0.6 tall, stacked down the y axis from
			// about 2.59 to -2.80. The knife only has to touch a zone. The first frame inside sets
			// that rope's flag, plays the knife sound, and turns the two halves to +38 and -38
			// degrees in 0.1 s.
			if(GameObject.Find("knife").transform.position.x <= 2.05498f)
			{
				if(GameObject.Find("knife").transform.position.y > 1.991418f)
				{
					if(GameObject.Find("knife").transform.position.y < 2.591418f && !isrope1)
					{
						isrope1 = true;
						GameObject.Find("sound_knife").audio.Play();

						iTween.RotateTo(GameObject.Find("spegheti1a"),
		              				 iTween.Hash("z", 38, "time", 0.1f));
						// Only the b half's tween carries the oncomplete callback, so onspegheti1
						// runs once, after both halves have turned.
						iTween.RotateTo(GameObject.Find("spegheti1b"),
		              				 iTween.Hash("z", -38, "time", 0.1f, "oncomplete", "onspegheti1",
			                				"oncompletetarget", this.gameObject));
					}
				}
			}
		}
		
		if(GameObject.Find("knife").transform.position.x >= 0.934869f)
		{
			// Rope 2 zone: x in [0.934869, 2.034869] and y in (0.3423101, 0.9423101); the rest
			// matches rope 1.
			if(GameObject.Find("knife").transform.position.x <= 2.034869)
			{
				if(GameObject.Find("knife").transform.position.y > 0.3423101f)
				{
					if(GameObject.Find("knife").transform.position.y < 0.9423101f && !isrope2)
					{
						isrope2 = true;
						GameObject.Find("sound_knife").audio.Play();
					
						iTween.RotateTo(GameObject.Find("spegheti2a"),
		              				 iTween.Hash("z", 38, "time", 0.1f));
						iTween.RotateTo(GameObject.Find("spegheti2b"),
		              				 iTween.Hash("z", -38, "time", 0.1f, "oncomplete", "onspegheti2",
			                				"oncompletetarget", this.gameObject));
					}
				}
			}
		}
		
		//knife
		if(GameObject.Find("knife").transform.position.x >= 0.854424f)
		{
			// Rope 3 zone, y in (-0.5023548, 0.0976452), calling onspegheti3 when its b half has
			// turned.
			if(GameObject.Find("knife").transform.position.x <= 1.954424f)
			{
				if(GameObject.Find("knife").transform.position.y > -0.5023548f)
				{
					if(GameObject.Find("knife").transform.position.y < 0.0976452f && !isrope3)
					{
						isrope3 = true;
						GameObject.Find("sound_knife").audio.Play();
						iTween.RotateTo(GameObject.Find("spegheti3a"),
		              				 iTween.Hash("z", 38, "time", 0.1f));
						iTween.RotateTo(GameObject.Find("spegheti3b"),
		              				 iTween.Hash("z", -38, "time", 0.1f, "oncomplete", "onspegheti3",
			                				"oncompletetarget", this.gameObject));
					}
				}
			}
		}
		
		//knife
		if(GameObject.Find("knife").transform.position.x >= 0.995202f)
		{
			// Rope 4 zone, y in (-1.2665757, -0.6665757), calling onspegheti4.
			if(GameObject.Find("knife").transform.position.x <= 2.095202f)
			{
				if(GameObject.Find("knife").transform.position.y > -1.2665757f)
				{
					if(GameObject.Find("knife").transform.position.y < -0.6665757f && !isrope4)
					{
						isrope4 = true;
						GameObject.Find("sound_knife").audio.Play();
						iTween.RotateTo(GameObject.Find("spegheti4a"),
		              				 iTween.Hash("z", 38, "time", 0.1f));
						iTween.RotateTo(GameObject.Find("spegheti4b"),
		              				 iTween.Hash("z", -38, "time", 0.1f, "oncomplete", "onspegheti4",
			                				"oncompletetarget", this.gameObject));
					}
				}
			}
		}
		
		//knife
		if(GameObject.Find("knife").transform.position.x >= 0.874535f)
		{
			// Rope 5 zone, y in (-2.071019, -1.471019), calling onspegheti5.
			if(GameObject.Find("knife").transform.position.x <= 1.974535f)
			{
				if(GameObject.Find("knife").transform.position.y > -2.071019f)
				{
					if(GameObject.Find("knife").transform.position.y < -1.471019f && !isrope5)
					{
						isrope5 = true;
						GameObject.Find("sound_knife").audio.Play();
						iTween.RotateTo(GameObject.Find("spegheti5a"),
		              				 iTween.Hash("z", 38, "time", 0.1f));
						iTween.RotateTo(GameObject.Find("spegheti5b"),
		              				 iTween.Hash("z", -38, "time", 0.1f, "oncomplete", "onspegheti5",
			                				"oncompletetarget", this.gameObject));
					}
				}
			}
		}
		
		//knife
		if(GameObject.Find("knife").transform.position.x >= 0.794091f)
		{
			// Rope 6 zone, y in (-2.795017, -2.195017), calling onspegheti6.
			if(GameObject.Find("knife").transform.position.x <= 1.894091f)
			{
				if(GameObject.Find("knife").transform.position.y > -2.795017f)
				{
					if(GameObject.Find("knife").transform.position.y < -2.195017f && !isrope6)
					{
						isrope6 = true;
						GameObject.Find("sound_knife").audio.Play();
						iTween.RotateTo(GameObject.Find("spegheti6a"),
		              				 iTween.Hash("z", 38, "time", 0.1f));
						iTween.RotateTo(GameObject.Find("spegheti6b"),
		              				 iTween.Hash("z", -38, "time", 0.1f, "oncomplete", "onspegheti6",
			                				"oncompletetarget", this.gameObject));
					}
				}
			}
		}
		
		
	}
	
	// On Spegheti 1 move complete
	void onspegheti1()
	{

		// Called by iTween when rope 1's b half finishes turning. Both halves drop to y = -8.23,
		// the a half over 1.0 s and the b half over 0.1 s, each alongside a speed of 1. FlagRope
		// then hides the rope pointer, and AllRope checks whether this was the last rope.
		iTween.MoveTo(GameObject.Find("spegheti1a"),
		          iTween.Hash("y", -8.23f,"easeType", iTween.EaseType.spring,"time", 1.0f,
		          "speed",1f));
			iTween.MoveTo(GameObject.Find("spegheti1b"),
		          iTween.Hash("y", -8.23f,"easeType", iTween.EaseType.spring,"time", 0.1f,
			 			"speed",1f));
		FlagRope();
		AllRope();
	}
	
	// On Spegheti 2 move complete
	void onspegheti2()
	{
	
		// Same as onspegheti1, for rope 2's halves.
		iTween.MoveTo(GameObject.Find("spegheti2a"),
		          iTween.Hash("y", -8.23f,"easeType", iTween.EaseType.spring,"time", 1.0f,
		          "speed",1f));
			iTween.MoveTo(GameObject.Find("spegheti2b"),
		          iTween.Hash("y", -8.23f,"easeType", iTween.EaseType.spring,"time", 0.1f,
			 			"speed",1f));		
		FlagRope();
		AllRope();
	}
	// On Spegheti 3 move complete
	void onspegheti3()
	{
		// Same as onspegheti1, for rope 3's halves.
		iTween.MoveTo(GameObject.Find("spegheti3a"),
		          iTween.Hash("y", -8.23f,"easeType", iTween.EaseType.spring,"time", 1.0f,
		          "speed",1f));
			iTween.MoveTo(GameObject.Find("spegheti3b"),
		          iTween.Hash("y", -8.23f,"easeType", iTween.EaseType.spring,"time", 0.1f,
			 			"speed",1f));		
		FlagRope();
		AllRope();
	}
	// On Spegheti 4 move complete
	void onspegheti4()
	{
		// Same as onspegheti1, for rope 4's halves.
		iTween.MoveTo(GameObject.Find("spegheti4a"),
		          iTween.Hash("y", -8.23f,"easeType", iTween.EaseType.spring,"time", 1.0f,
		          "speed",1f));
			iTween.MoveTo(GameObject.Find("spegheti4b"),
		          iTween.Hash("y", -8.23f,"easeType", iTween.EaseType.spring,"time", 0.1f,
			 			"speed",1f));		
		FlagRope();
		AllRope();
	}
	// On Spegheti 5 move complete
	void onspegheti5()
	{
		// Same as onspegheti1, for rope 5's halves.
		iTween.MoveTo(GameObject.Find("spegheti5a"),
		          iTween.Hash("y", -8.23f,"easeType", iTween.EaseType.spring,"time", 1.0f,
		          "speed",1f));
			iTween.MoveTo(GameObject.Find("spegheti5b"),
		          iTween.Hash("y", -8.23f,"easeType", iTween.EaseType.spring,"time", 0.1f,
			 			"speed",1f));		
		FlagRope();
		AllRope();
	}
	// On Spegheti 6 move complete
	void onspegheti6()
	{
		// Same as onspegheti1, for rope 6's halves.
		iTween.MoveTo(GameObject.Find("spegheti6a"),
		          iTween.Hash("y", -8.23f,"easeType", iTween.EaseType.spring,"time", 1.0f,
		          "speed",1f));
			iTween.MoveTo(GameObject.Find("spegheti6b"),
		          iTween.Hash("y", -8.23f,"easeType", iTween.EaseType.spring,"time", 0.1f,
			 			"speed",1f));		
		FlagRope();
		AllRope();
	}
	
	// All ropes cut
	void AllRope()
	{
		// isallrope makes this fire at most once. The ropes may be cut in any order, and since
		// every onspeghetiN calls this after its own tween, whichever rope finishes last triggers
		// it. The knife then loses dragging and drops to y = -8, and btn_tweezer is unlocked with
		// message tweezer.
		if(!isallrope && isrope1 && isrope2 && isrope3 && isrope4 && isrope5 && isrope6)
		{
			isallrope = true;
			
			Object.Destroy(GameObject.Find("knife").GetComponent<DragSpa>());
			iTween.MoveTo(GameObject.Find("knife"),
		          iTween.Hash("y", -8f,"easeType", iTween.EaseType.easeOutBounce,"time", 1.0f));
			
			Utils.ZoomInOutModifier(GameObject.Find("btn_tweezer"), 0.5f, 1.1f, 1.1f, 1.1f);
			GameObject.Find("btn_tweezer").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("btn_tweezer").AddComponent<tk2dButton>();
			GameObject.Find("btn_tweezer").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
			GameObject.Find("btn_tweezer").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
			GameObject.Find("btn_tweezer").GetComponent<tk2dButton>().messageNameTU = "tweezer";
			
			playSparkles();
		}
	}
	
	// FlagRope
	void FlagRope()
	{
		// Hides the rope pointer as soon as any rope is cut. Later calls repeat SetActive(false)
		// on an already inactive object, which changes nothing.
		if(isrope1 || isrope2 || isrope3 || isrope4 || isrope5 || isrope6)
		{
			GameManager.Instance.pointer_rope.SetActive(false);
		}
	}
	// On Knife tap
	void knife()
	{
		// Knife button handler. It shows the rope pointer and slides the knife in to x =
		// -0.6218502. It then removes the button's iTween and tk2dButton and dims it to 0.7 alpha,
		// so the button stops animating and no longer responds to taps.
		GameManager.Instance.pointer_rope.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.pointer_rope, 0.5f, 1.1f, 1.1f, 1.1f);
		iTween.MoveTo(GameObject.Find("knife"),
		              		iTween.Hash("x", -0.6218502f,
		             "easeType", iTween.EaseType.easeOutBounce,"time", 1f));
		Object.Destroy(GameObject.Find("btn_knife").GetComponent<iTween>());
		Object.Destroy(GameObject.Find("btn_knife").GetComponent<tk2dButton>());
		GameObject.Find("btn_knife").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.7f);
	}
	
	// On Fire tap
	void fire()
	{
		// Fire button handler, following the same disable pattern as knife. Bringing the
		// extinguisher to x = -0.2603612 alone builds no smoke: the zone test also needs
		// isfireTap.
		iTween.MoveTo(GameObject.Find("fire_extinguisher"),
		              		iTween.Hash("x", -0.2603612f,
		             "easeType", iTween.EaseType.easeOutBounce,"time", 1f));
		Object.Destroy(GameObject.Find("btn_fire").GetComponent<iTween>());
		Object.Destroy(GameObject.Find("btn_fire").GetComponent<tk2dButton>());
		GameObject.Find("btn_fire").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.7f);
	}
	
	// On Tweezer
	void tweezer()
	{
		// Tweezer button handler. It shows the fork pointer (pointer_cut1) and slides the tweezer
		// in to x = -0.38 before disabling the button.
		GameManager.Instance.pointer_cut1.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.pointer_cut1, 0.5f, 1.1f, 1.1f, 1.1f);
		
		iTween.MoveTo(GameObject.Find("tweezer"),
		              		iTween.Hash("x", -0.38f,
		             "easeType", iTween.EaseType.easeOutBounce,"time", 1f));
		Object.Destroy(GameObject.Find("btn_tweezer").GetComponent<iTween>());
		Object.Destroy(GameObject.Find("btn_tweezer").GetComponent<tk2dButton>());
		GameObject.Find("btn_tweezer").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.7f);
	}
	
	
	
	// On Cut 1 Complete
	void onfork()
	{
		// iTween callback after the fork drops. It hides pointer_cut1, takes dragging off the
		// tweezer and parks it at (3.55, 1.670023); x = 3.55 lies outside both tweezer zones. cut1
		// then slides in to x = 0.
		GameManager.Instance.pointer_cut1.SetActive(false);
		Object.Destroy(GameObject.Find("tweezer").GetComponent<DragSpa>());
		GameObject.Find("tweezer").transform.position = new Vector2(3.55f,1.670023f);
			iTween.MoveTo(GameObject.Find("cut1"),
		          iTween.Hash("x", 0f,"easeType", iTween.EaseType.spring,"time", 0.5f));
	}
	
	// On Bottle Complete
	void onbottle()
	{
		// Same as onfork, for the bottle: it hides pointer_cut2, parks the tweezer and slides cut2
		// in.
		GameManager.Instance.pointer_cut2.SetActive(false);
		Object.Destroy(GameObject.Find("tweezer").GetComponent<DragSpa>());
		GameObject.Find("tweezer").transform.position = new Vector2(3.55f,1.670023f);
			iTween.MoveTo(GameObject.Find("cut2"),
		          iTween.Hash("x", 0f,"easeType", iTween.EaseType.spring,"time", 0.5f));
	}
	
	//Animation Complete
	void OnAnimationCut1Complete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		// Runs when zoomed_cut1 finishes. It hides the wound sprite, sends cut1 off to x = -8.23,
		// gives the tweezer a fresh DragSpa and brings it back to x = -0.38, then shows
		// pointer_cut2. The tweezer must be dragged again to reach the bottle zone, because onfork
		// removed its dragging.
		playSparkles();
		GameObject.Find("wound").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		iTween.MoveTo(GameObject.Find("cut1"),
			iTween.Hash("x", -8.23f,"easeType", iTween.EaseType.spring,"time", 0.5f));
		
		GameObject.Find("tweezer").AddComponent<DragSpa>();
			iTween.MoveTo(GameObject.Find("tweezer"),
		              		iTween.Hash("x", -0.38f,
		             "easeType", iTween.EaseType.easeOutBounce,"time", 1f));
		GameManager.Instance.pointer_cut2.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.pointer_cut2, 0.5f, 1.1f, 1.1f, 1.1f);
	}
	
	/// <summary>
	/// Runs when zoomed_cut2 finishes. It sends cut2 away and unlocks btn_cream with message cream.
	/// </summary>
	void OnAnimationCut2Complete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		playSparkles();
			iTween.MoveTo(GameObject.Find("cut2"),
			iTween.Hash("x", -8.23f,"easeType", iTween.EaseType.spring,"time", 0.5f));
		GameObject.Find("btn_cream").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1f);
		Utils.ZoomInOutModifier(GameObject.Find("btn_cream"), 0.5f, 1.1f, 1.1f, 1.1f);
		GameObject.Find("btn_cream").AddComponent<tk2dButton>();
		GameObject.Find("btn_cream").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
		GameObject.Find("btn_cream").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
		GameObject.Find("btn_cream").GetComponent<tk2dButton>().messageNameTU = "cream";
	}
	/// <summary>
	/// Cream button handler. It disables btn_cream, shows the burn1 pointer and turns burn1 itself
	/// into a button with message burn1.
	/// </summary>
	void cream()
	{
		Object.Destroy(GameObject.Find("btn_cream").GetComponent<iTween>());
		Object.Destroy(GameObject.Find("btn_cream").GetComponent<tk2dButton>());
		GameObject.Find("btn_cream").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.7f);
		
		GameManager.Instance.pointer_burn1.SetActive(true);
		Utils.ZoomInOutModifier(GameObject.Find("burn1"), 0.5f, 1.1f, 1.1f, 1.1f);
		GameObject.Find("burn1").AddComponent<tk2dButton>();
		GameObject.Find("burn1").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
		GameObject.Find("burn1").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
		GameObject.Find("burn1").GetComponent<tk2dButton>().messageNameTU = "burn1";
	}
	/// <summary>
	/// Tapping burn1 hides its pointer, stops burn1 acting as a button and slides wound1 in to x =
	/// 0. It resets the cream1 fade state to its start values (tube 1.0, wound cream 0) so the
	/// cream1 zone test begins fresh.
	/// </summary>
	void burn1()
	{
		GameManager.Instance.pointer_burn1.SetActive(false);
		Object.Destroy(GameObject.Find("burn1").GetComponent<iTween>());
		Object.Destroy(GameObject.Find("burn1").GetComponent<tk2dButton>());
		iTween.MoveTo(GameObject.Find("wound1"),
		          iTween.Hash("x", 0f,"easeType", iTween.EaseType.spring,"time", 0.5f));
		isburn1 = true;
		iscream1 = false;
		alpha_cream1 = 1.0f;
		alpha_woundcream1 = 0.0f;
		
	}
	/// <summary>
	/// Same as burn1, for the second burn. cream2 also receives a DragSpa here, after the first
	/// cream phase has finished.
	/// </summary>
	void burn2()
	{
		GameObject.Find("cream2").AddComponent<DragSpa>();
		GameManager.Instance.pointer_burn2.SetActive(false);
		Object.Destroy(GameObject.Find("burn2").GetComponent<iTween>());
		Object.Destroy(GameObject.Find("burn2").GetComponent<tk2dButton>());
		iTween.MoveTo(GameObject.Find("wound2"),
		          iTween.Hash("x", 0f,"easeType", iTween.EaseType.spring,"time", 0.5f));
		iscream2 = false;
		alpha_cream2 = 1.0f;
		alpha_woundcream2 = 0.0f;
	}
	
	/// <summary>
	/// Ice button handler. It disables btn_ice, shows the blotch1 pointer and makes blotch1 a
	/// button with message blotch1.
	/// </summary>
	void ice()
	{
		Object.Destroy(GameObject.Find("btn_ice").GetComponent<iTween>());
		Object.Destroy(GameObject.Find("btn_ice").GetComponent<tk2dButton>());
		GameObject.Find("btn_ice").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.7f);
		
		GameManager.Instance.pointer_blotch1.SetActive(true);
		Utils.ZoomInOutModifier(GameObject.Find("blotch1"), 0.5f, 1.1f, 1.1f, 1.1f);
		GameObject.Find("blotch1").AddComponent<tk2dButton>();
		GameObject.Find("blotch1").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
		GameObject.Find("blotch1").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
		GameObject.Find("blotch1").GetComponent<tk2dButton>().messageNameTU = "blotch1";
	}
	
	/// <summary>
	/// Tapping blotch1 hides its pointer, stops blotch1 acting as a button and slides ice1 in to x
	/// = 0. ice1 goes back to x = -6.65 once blotch1 has faded.
	/// </summary>
	void blotch1()
	{
		GameManager.Instance.pointer_blotch1.SetActive(false);
		Object.Destroy(GameObject.Find("blotch1").GetComponent<iTween>());
		Object.Destroy(GameObject.Find("blotch1").GetComponent<tk2dButton>());
		iTween.MoveTo(GameObject.Find("ice1"),
		          iTween.Hash("x", 0f,"easeType", iTween.EaseType.spring,"time", 0.5f));
	}
	/// <summary>
	/// Same as blotch1, but it brings in ice2 for the second blotch.
	/// </summary>
	void blotch2()
	{
		GameManager.Instance.pointer_blotch2.SetActive(false);
		Object.Destroy(GameObject.Find("blotch2").GetComponent<iTween>());
		Object.Destroy(GameObject.Find("blotch2").GetComponent<tk2dButton>());
		iTween.MoveTo(GameObject.Find("ice2"),
		          iTween.Hash("x", 0f,"easeType", iTween.EaseType.spring,"time", 0.5f));
	}
	
	/// <summary>
	/// X-ray button handler. After disabling the button, it slides the xray panel to x = 15.66.
	/// </summary>
	void xray()
	{
		Object.Destroy(GameObject.Find("btn_xray").GetComponent<iTween>());
		Object.Destroy(GameObject.Find("btn_xray").GetComponent<tk2dButton>());
		GameObject.Find("btn_xray").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.7f);
		iTween.MoveTo(GameObject.Find("xray"),
		          iTween.Hash("x", 15.66f,"easeType", iTween.EaseType.spring,"time", 0.5f));
	}
	void xray_anim()
	{
		// Plays xray_anim and assigns OnAnimationComplete as its completion handler, replacing any
		// earlier one.
		GameObject.Find("xray_anim").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("xray_anim").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OnAnimationComplete;
	}
	/// <summary>
	/// Last treatment step. It moves the xray panel to x = -6, clears the soot overlays to 0 and
	/// stops their emitters, and applies the modifier to nxtbtn. It then swaps the character to the
	/// sprite named character2_03, looked up in that sprite's own collection.
	/// </summary>
	void OnAnimationComplete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		playSparkles();
		iTween.MoveTo(GameObject.Find("xray"),
		          iTween.Hash("x", -6f,"easeType", iTween.EaseType.spring,"time", 0.5f));
		GameObject.Find("blackness1").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("blackness2").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("blackness3").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("blackness4").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("blackness5").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

		GameObject.Find("black1").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("black2").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("black3").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("black4").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("black5").GetComponent<ParticleSystem>().Stop();
		
		Utils.ZoomInOutModifier(GameObject.Find("nxtbtn"), 0.5f, 1.1f, 1.1f, 1.1f);
		GameObject.Find("character").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("character").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("character2_03"));
	
	}
	
	/// <summary>
	/// Shared success effect: the sparkle sound, plus the magnifier particles raised to sorting
	/// order 100 so they draw over the scene sprites before they play.
	/// </summary>
	private void playSparkles()
	{
		GameObject.Find("sound_sparkles").audio.Play();
		GameObject.Find("sparkles_magnafier").GetComponent<ParticleSystem>();
		GameObject.Find("sparkles_magnafier").renderer.sortingOrder = 100;
		GameObject.Find("sparkles_magnafier").GetComponent<ParticleSystem>().Play();
	}
	
	///////////////////////////////////////////////////////FINAL SCENE///////////////////////////////////////
	void next()
	{
		// Moves to the final screen. It stores play_count one lower in PlayerPrefs (an absent key
		// reads as 0 and is stored as -1), plays the final sparkles and the press sound, and
		// slides the frame to x = 0.43.
		PlayerPrefs.SetInt("play_count", PlayerPrefs.GetInt("play_count", 0)  - 1);
		playfinalSparkles();
		GameObject.Find("btnpress").audio.Play ();
		iTween.MoveTo(GameObject.Find("frame"),
		          iTween.Hash("x", 0.43f,"speed", 8f ,"time", 0.5f));
		// Writes the stored fb_dialog integer into play_time as text; with no stored value the
		// text becomes "0".
		GameObject.Find("play_time").GetComponent<tk2dTextMesh>().text = string.Empty + PlayerPrefs.GetInt("fb_dialog", 0);
		if(PlayerPrefs.GetInt("fb_dialog", 0) == 1)
		{
			GameObject.Find("s").GetComponent<tk2dTextMesh>().text = string.Empty;
		}
		
		// This short 0.1 s tween of move also calls OnfinalComplete on this object when it ends.
		iTween.MoveTo(GameObject.Find("move"),
		          iTween.Hash("y", -8f,"time", 0.1f, "easeType", iTween.EaseType.linear, "oncomplete", "OnfinalComplete",
			              "oncompletetarget", this.gameObject));
		
		iTween.MoveTo(GameObject.Find("all_btns"),
		          iTween.Hash("y", -8f,"time", 0.5f, "easeType", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("btns"),
		          iTween.Hash("y", -8f,"time", 0.5f, "easeType", iTween.EaseType.linear));
		
		// Any positive fb_dialog value moves fb_btns to x = -6 and brings fb_dialog in to x =
		// 0.02. Zero or a negative value only moves fb_btns to x = -2.88, the same spot cross
		// returns them to.
		if(PlayerPrefs.GetInt("fb_dialog", 0) > 0)
		{
			iTween.MoveTo(GameObject.Find("fb_btns"),
			          iTween.Hash("x", -6, "speed", 5f));
			iTween.MoveTo(GameObject.Find("fb_dialog"),
			          iTween.Hash("x", 0.02f, "speed", 5.5f, "time", 0.5f));
		}
		else{
			iTween.MoveTo(GameObject.Find("fb_btns"),
			          iTween.Hash("x", -2.88, "speed", 5f ));
		}
		
		AdsHandler.Instance.LogScreenGoogleAnalytic ("Final Scene");
	}
	
	void cross()
	{
		// Closes the dialog: fb_btns return to x = -2.88 and fb_dialog leaves to x = -8.94.
		GameObject.Find("btnpress").audio.Play ();
		iTween.MoveTo(GameObject.Find("fb_btns"),
		          iTween.Hash("x", -2.88, "speed", 5f ));
		iTween.MoveTo(GameObject.Find("fb_dialog"),
		          iTween.Hash("x", -8.94f, "speed", 5.5f, "time", 0.5f));
		
	}	
	
	/// <summary>
	/// Coroutine for the capture flash. It plays the camera sound, shows the white overlay at full
	/// alpha for 0.5 s of scaled time, hides it, then calls CaptureButtonUp. It has to be run
	/// through StartCoroutine; a direct call only builds the enumerator and runs none of it.
	/// </summary>
	IEnumerator White()
	{
		GameObject.Find("camera").audio.Play();
		GameObject.Find("white").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("white").transform.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		
		FSCMainScript.Instance.CaptureButtonUp();
		
	}
	
	/// <summary>
	/// Called by name when the move tween started in next completes.
	/// </summary>
	void OnfinalComplete()
	{
		AdsController.ShowChartboostManually();
	}
	
	void OndialogComplete()
	{
		// Uses the reference captured in Start, because GameObject.Find cannot reach btns while it
		// is inactive.
		GameManager.Instance.btns.SetActive(true);
	}
	void restore()
	{
		// Restore reloads build index 9; home below removes in_game_sound and loads build index 1.
		GameObject.Find("btnpress").audio.Play ();
		Application.LoadLevel(9);
	}
	
	void home()
	{
		GameObject.Find("btnpress").audio.Play ();
		Object.Destroy(GameObject.Find("in_game_sound"));
		Application.LoadLevel(1);
	}
	
	/// <summary>
	/// Uses the same sparkle sound as playSparkles, but fires the three final-screen emitters sp1
	/// to sp3, each raised to sorting order 100 first.
	/// </summary>
	private void playfinalSparkles()
	{
		GameObject.Find("sound_sparkles").audio.Play();
		GameObject.Find("sp1").GetComponent<ParticleSystem>();
		GameObject.Find("sp1").renderer.sortingOrder = 100;
		GameObject.Find("sp1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("sp2").GetComponent<ParticleSystem>();
		GameObject.Find("sp2").renderer.sortingOrder = 100;
		GameObject.Find("sp2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("sp3").GetComponent<ParticleSystem>();
		GameObject.Find("sp3").renderer.sortingOrder = 100;
		GameObject.Find("sp3").GetComponent<ParticleSystem>().Play();
	}
}
