/*
 * Runs one interactive treatment scene as a chain of steps, each unlocking the next. Update
 * checks, every frame, the positions of tools such as the extinguisher, cutter, tweezer, needles,
 * creams and ice cubes against fixed rectangles. When a tool is inside its rectangle and its flag
 * is clear, Update either fades sprites by a fixed step per frame or starts a one-shot tween or
 * animation. Button releases arrive as the methods named in each tk2dButton's messageNameTU, and
 * tween or animation endings arrive through iTween oncomplete names and tk2dSpriteAnimator
 * callbacks; these handlers light the next button or hint. The bool flags and alpha floats are the
 * only state Update and the handlers share, so the steps depend on them being set in this order.
 */
using System.Collections;
using System.Collections.Generic;


using UnityEngine;

/// <summary>
/// Fade durations are counted in frames, not seconds, because each alpha moves by a constant every
/// Update. For example, a fade from 1 to 0 at 0.008 per frame takes 125 frames, so on-screen timing
/// depends on frame rate.
/// </summary>
public class Character3Script : MonoBehaviour {
	/// <summary>
	/// Set when a needle first reaches its rectangle. This makes the ouch sound and the cut
	/// animation fire only once per needle, even though the needle stays in the rectangle while it
	/// tweens away.
	/// </summary>
	bool isneedle1;
	bool isneedle2;
	/// <summary>
	/// iscut1 must be true before the second tweezer rectangle is checked at all, which forces the
	/// first bomb step to happen before the second.
	/// </summary>
	bool iscut1;
	bool iscut2;
	bool isknife;
	
	/// <summary>
	/// A true rope flag means "already cut or not yet armed". Start sets all six to true and
	/// OncutterComplete clears them, so no rope rectangle reacts until the cutter has finished
	/// sliding in.
	/// </summary>
	bool isrope1;
	bool isrope2;
	bool isrope3;
	bool isrope4;
	bool isrope5;
	bool isrope6;
	
	/// <summary>
	/// Latches AllRope. Every onrope callback calls AllRope, but the cutter is retired and
	/// btn_tweezer is wired only once.
	/// </summary>
	bool isallrope;
	
	/// <summary>
	/// True while the smoke screen fades out after it has been filled. While true it blocks the
	/// extinguisher rectangle, so the fill cannot restart during the fade.
	/// </summary>
	bool isfire;
	
	bool iswound;
	/// <summary>
	/// True from the frame a cream's own alpha drops to 0.5 until its wound overlay has faded to
	/// zero. While true, the second phase in Update runs and the first phase is blocked.
	/// </summary>
	bool iscream1;
	bool iscream2;
	
	/// <summary>
	/// Shared by two phases. The fill phase raises it by 0.008 per frame up to 1, and the fade-out
	/// phase lowers it by 0.002 per frame down to 0.
	/// </summary>
	float alpha_smoke;
	
	/// <summary>
	/// Each cream alpha drains at 0.008 per frame while its wound-overlay alpha rises at twice that
	/// rate, 0.016. The overlay is therefore near full when the cream reaches half.
	/// </summary>
	float alpha_cream1;
	float alpha_woundcream1;
	
	float alpha_cream2;
	float alpha_woundcream2;
	
	/// <summary>
	/// Each blotch alpha is applied to both the normal and the zoomed blotch sprite, so the two
	/// stay in step.
	/// </summary>
	float alpha_blotch1;
	float alpha_blotch2;
	
	/// <summary>
	/// isburn1 is set when burn1 is tapped.
	/// </summary>
	bool isburn1;
	bool isburn2;
	/// <summary>
	/// Latched when a blotch has faded out. Without it, the ice rectangle would keep reacting while
	/// the ice cube is still inside it during its tween away.
	/// </summary>
	bool isblotch1;
	bool isblotch2;
	
	// Use this for initialization
	void Start ()
	{
		GameObject.Find("laughing").audio.Play();
		
		// fb_dialog reads as 0 when it has never been stored. Its number is shown as text, and a
		// value of exactly 1 blanks the fbdialogs text.
		GameObject.Find("fbdialog_share").GetComponent<tk2dTextMesh>().text = ""+PlayerPrefs.GetInt("fb_dialog", 0);
		
		if(PlayerPrefs.GetInt("fb_dialog", 0) == 1)
		{
			GameObject.Find("fbdialogs").GetComponent<tk2dTextMesh>().text = "";
		}
		
		// The fire, home, next and restart buttons are wired here only when fb_dialog is 0 or
		// below. Each button sends its messageNameTU to FinalSceneObject on release, and those
		// names match the fire, home, next and restore methods below. When fb_dialog is above 0,
		// this code gives them no tk2dButton.
		if(PlayerPrefs.GetInt("fb_dialog", 0) <= 0)
		{
			GameObject.Find("btn_fire").AddComponent<tk2dButton>();
			GameObject.Find("btn_fire").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
			GameObject.Find("btn_fire").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
			GameObject.Find("btn_fire").GetComponent<tk2dButton>().messageNameTU = "fire";
			
			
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
			
			// Sends fb_lockscreen to y -8, the same drop height the retired tools tween to. This
			// happens only in the branch for fb_dialog 0 or below.
			GameObject.Find("fb_lockscreen").transform.position = new Vector3(0, -8, 1);
		}
		
		
		
		// Resets all step and fade state for a fresh run of the scene. The rope flags below are
		// set to true on purpose.
		isburn1 = false;
		isburn2 = false;
		
		isblotch1 = false;
		isblotch2 = false;
		
		alpha_blotch1 = 1;
		alpha_blotch2 = 1;
		
		alpha_cream1 = 1;
		alpha_woundcream1 = 0;
		
		alpha_cream2 = 1;
		alpha_woundcream2 = 0;
		
		isneedle1 = false;
		isneedle2 = false;
		
		iswound = false;
		
		isfire = false;
		
		// True here means unarmed. Cuts register only after OncutterComplete clears these flags.
		isrope1 = true;
		isrope2 = true;
		isrope3 = true;
		isrope4 = true;
		isrope5 = true;
		isrope6 = true;
		
		isallrope = false;
		
		iscut2 = false;
		
		iscream1 = false;
		iscream2 = false;
		
		alpha_smoke = 0;
		
		// Pointer hints are cached on GameManager.Instance and hidden. Later handlers show each
		// one when its step becomes available and hide it once that step is taken.
		GameManager.Instance.btns = GameObject.Find("btns");
		GameManager.Instance.pointer_rope = GameObject.Find("pointer_rope");
						
		GameManager.Instance.pointer_blotch1 = GameObject.Find("pointer_blotch1");
		GameManager.Instance.pointer_blotch2 = GameObject.Find("pointer_blotch2");
						
		GameManager.Instance.pointer_burn1 = GameObject.Find("pointer_burn1");
		GameManager.Instance.pointer_burn2 = GameObject.Find("pointer_burn2");
				
		GameManager.Instance.pointer_cut2 = GameObject.Find("pointer_cut2");
		GameManager.Instance.pointer_cut1 = GameObject.Find("pointer_cut1");
		
		GameManager.Instance.isfireTap = false;
		
		GameManager.Instance.pointer_rope.SetActive(false);
	
		GameManager.Instance.pointer_blotch1.SetActive(false);
		GameManager.Instance.pointer_blotch2.SetActive(false);
	
		GameManager.Instance.pointer_burn1.SetActive(false);
		GameManager.Instance.pointer_burn2.SetActive(false);

		GameManager.Instance.pointer_cut2.SetActive(false);
		GameManager.Instance.pointer_cut1.SetActive(false);
		
		// Pulses the first targets. Handlers later stop a pulse by destroying the object's iTween
		// component along with its tk2dButton.
		Utils.ZoomInOutModifier(GameObject.Find("xray_anim"), 0.5f, 1.1f, 1.1f, 1.1f);
		Utils.ZoomInOutModifier(GameObject.Find("btn_fire"), 0.5f, 1.1f, 1.1f, 1.1f);

		GameObject.Find("smoke").GetComponent<ParticleSystem>();
		// Smoke is drawn at sortingOrder 21, above the five soot particle systems, which are set
		// to 8.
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

		// Soot overlays start fully transparent. The end of the fire step raises them to 0.6, and
		// OnAnimationComplete clears them again.
		GameObject.Find("blackness1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("blackness2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("blackness3").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("blackness4").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("blackness5").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		// Ping-pong rotation to z 10 that loops for as long as the scene runs, giving these
		// buttons a constant wobble.
		iTween.RotateTo(GameObject.Find("btn_home"), iTween.Hash("z", 10, "speed", 35f, "time", 2f, "loopType", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("btn_fb"), iTween.Hash("z", 10, "speed", 35f, "time", 2f, "loopType", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("btn_restore"), iTween.Hash("z", 10, "speed", 35f, "time", 2f, "loopType", iTween.LoopType.pingPong));
		
		iTween.RotateTo(GameObject.Find("btn_capture"), iTween.Hash("z", 10, "speed", 35f, "time", 2f, "loopType", iTween.LoopType.pingPong));
		
		
		AdsHandler.Instance.LogScreenGoogleAnalytic("character 3 scene");
	}
	
	// Update is called once per frame
	void Update ()
	{
		// On Android, the Escape key code (which Unity reports for the back key) loads the
		// Ecommerce scene by its enum index.
		if(Application.platform == RuntimePlatform.Android)
		{
    			if (Input.GetKeyDown(KeyCode.Escape)) 
    			{
        				Application.LoadLevel((int)Scenes.Ecommerce);
    			}
    	}
    	
    	
    	// The icecube2 rectangle spans x -0.59 to 1.41 and y -1.27 to 0.73. While the cube is
    	// inside and blotch2 is not done, each frame lowers alpha_blotch2 by 0.008, so it goes
    	// from 1 to 0 in 125 frames.
    	if(GameObject.Find("icecube2").transform.position.x >= -0.591644 
			&& GameObject.Find("icecube2").transform.position.x <= 1.408356 
			&& GameObject.Find("icecube2").transform.position.y > -1.2709021 
			&& GameObject.Find("icecube2").transform.position.y < 0.7290979 
			&& !isblotch2)
		{
			// Starts the ice sound only if it is not already playing, so the sound is not
			// restarted every frame.
			if(!GameObject.Find("sound_ice").audio.isPlaying)
			{
				GameObject.Find("sound_ice").audio.Play();
			}
			
			if(alpha_blotch2 > 0)
			{
				alpha_blotch2 = alpha_blotch2 - 0.008f;					
				GameObject.Find("zoomed_blotch2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_blotch2);
				GameObject.Find("blotch2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_blotch2);
				
				// Blotch2 is done. Its DragSpa is removed so the cube can be tweened down, ice2
				// slides off, and btn_xray is made fully visible and wired, which leads to the
				// x-ray step.
				if(alpha_blotch2 <= 0)
				{
					GameObject.Find("sound_ice").audio.Stop();
					playSparkles();
					isblotch2 = true;
					
					Destroy (GameObject.Find("icecube2").GetComponent<DragSpa>());
					iTween.MoveTo(GameObject.Find("icecube2"), iTween.Hash("y", -8f ,"easeType", iTween.EaseType.easeOutExpo, "time", 1f));
					iTween.MoveTo(GameObject.Find("ice2"), iTween.Hash("x", -6.65f ,"easeType", iTween.EaseType.easeOutExpo, "time", 1f));
					
					GameObject.Find("btn_xray").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
					GameObject.Find("btn_xray").AddComponent<tk2dButton>();
					GameObject.Find("btn_xray").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
					GameObject.Find("btn_xray").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
					GameObject.Find("btn_xray").GetComponent<tk2dButton>().messageNameTU = "xray";
					
					Utils.ZoomInOutModifier(GameObject.Find("btn_xray"), 0.5f, 1.1f, 1.1f, 1.1f);
				}
			}
		}
		
		// Same rectangle and rate as icecube2. When this completes it wires blotch2 as a button
		// and shows its hint, so blotch2 can only be tapped after blotch1 is finished.
		if(GameObject.Find("icecube1").transform.position.x >= -0.591644 
			&& GameObject.Find("icecube1").transform.position.x <= 1.408356 
			&& GameObject.Find("icecube1").transform.position.y > -1.2709021 
			&& GameObject.Find("icecube1").transform.position.y < 0.7290979 
			&& !isblotch1)
		{
			if(!GameObject.Find("sound_ice").audio.isPlaying)
			{
				GameObject.Find("sound_ice").audio.Play();
			}
			
			if(alpha_blotch1 > 0)
			{
				alpha_blotch1 = alpha_blotch1 - 0.008f;					
				GameObject.Find("zoomed_blotch1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_blotch1);
				GameObject.Find("blotch1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_blotch1);
				
				if(alpha_blotch1 <= 0)
				{
					GameObject.Find("sound_ice").audio.Stop();
					playSparkles();
					isblotch1 = true;
					
					Destroy (GameObject.Find("icecube1").GetComponent<DragSpa>());
					iTween.MoveTo(GameObject.Find("icecube1"), iTween.Hash("y", -8f ,"easeType", iTween.EaseType.easeOutExpo, "time", 1f));
					iTween.MoveTo(GameObject.Find("ice1"), iTween.Hash("x", -6.65f ,"easeType", iTween.EaseType.easeOutExpo, "time", 1f));
					
					GameObject.Find("blotch2").AddComponent<tk2dButton>();
					GameObject.Find("blotch2").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
					GameObject.Find("blotch2").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
					GameObject.Find("blotch2").GetComponent<tk2dButton>().messageNameTU = "blotch2";
					
					GameManager.Instance.pointer_blotch2.SetActive(true);
					Utils.ZoomInOutModifier(GameObject.Find("blotch2"), 0.5f, 1.1f, 1.1f, 1.1f);
				}
			}
		}
		
		// Second phase of cream2, entered on the frame after the cream reaches half alpha. Each
		// frame it strips the cream's DragSpa, tweens the cream aside, and lowers the wound
		// overlay by 0.012. burn2 and its zoomed copy fade together with the overlay.
		if(iscream2)
		{
			
			Destroy (GameObject.Find("cream2").GetComponent<DragSpa>());
			iTween.MoveTo(GameObject.Find("cream2"), iTween.Hash("x", -4.487794f ,"easeType", iTween.EaseType.easeOutExpo, "time", 1f));
			
			if(alpha_woundcream2 > 0)
			{
				alpha_woundcream2 = alpha_woundcream2 - 0.012f;
				GameObject.Find("burn2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_woundcream2);
				GameObject.Find("cream_wound2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_woundcream2);
				GameObject.Find("zoomed_burn2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_woundcream2);
				
				// Worked numbers: the overlay enters this phase at about 1.008 (63 steps of 0.016)
				// and needs 84 steps of 0.012 to reach zero.
				if(alpha_woundcream2 <= 0)
				{
					iTween.MoveTo(GameObject.Find("wound2"), iTween.Hash("x", -8.23f ,"easeType", iTween.EaseType.linear, "time", 0.5f));
					// Snapping cream2 to x 1.60 places it right of the cream rectangle, whose
					// upper x is 1.34. This keeps the first phase from restarting once iscream2 is
					// cleared below.
					GameObject.Find("cream2").transform.position = new Vector2(1.598772f, -1.059584f);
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
		
		
		// The cream2 rectangle spans x -0.66 to 1.34 and y -1.11 to 0.89. burn2 resets this
		// cream's flag and both alphas before this phase is used.
		if(GameObject.Find("cream2").transform.position.x >= -0.6636058 
			&& GameObject.Find("cream2").transform.position.x <= 1.3363942 
			&& GameObject.Find("cream2").transform.position.y > -1.1115692 
			&& GameObject.Find("cream2").transform.position.y < 0.8884308 
			&& !iscream2)
		{
			
			if(!GameObject.Find("sound_soap").audio.isPlaying)
			{
				GameObject.Find("sound_soap").audio.Play();
			}
			
			if(alpha_cream2 > 0)
			{
				alpha_cream2 = alpha_cream2 - 0.008f;
				alpha_woundcream2 = alpha_woundcream2 + 0.016f;
				
				GameObject.Find("cream2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_cream2);
				GameObject.Find("cream_wound2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_woundcream2);
				
				// Half alpha ends the phase: 1 minus 63 steps of 0.008 gives 0.496. The cream
				// sprite is then hidden outright instead of fading further.
				if(alpha_cream2 <= 0.5)
				{
					GameObject.Find("cream2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
					GameObject.Find("sound_soap").audio.Stop();
					iscream2 = true;
					
				}
			}
		}
		
		// Same two-phase fade as cream2, with cream1 and burn1. When it completes it wires burn2
		// and shows its hint, so burn1 must be treated before burn2.
		if(iscream1)
		{
			
			Destroy (GameObject.Find("cream1").GetComponent<DragSpa>());
			iTween.MoveTo(GameObject.Find("cream1"), iTween.Hash("x", -4.487794f ,"easeType", iTween.EaseType.easeOutExpo, "time", 1f));
			
			if(alpha_woundcream1 > 0)
			{
				alpha_woundcream1 = alpha_woundcream1 - 0.012f;
				GameObject.Find("cream_wound1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_woundcream1);
				GameObject.Find("zoomed_burn1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_woundcream1);
				GameObject.Find("burn1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_woundcream1);
				if(alpha_woundcream1 <= 0)
				{
					iTween.MoveTo(GameObject.Find("wound1"), iTween.Hash("x", -8.23f ,"easeType", iTween.EaseType.linear, "time", 0.5f));
					// Same reset position as cream2, outside the shared cream rectangle.
					GameObject.Find("cream1").transform.position = new Vector2(1.598772f, -1.059584f);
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
		
		
		// The cream1 rectangle is the same as cream2's. burn1 clears iscream1 and resets both
		// alphas before the player uses it.
		if(GameObject.Find("cream1").transform.position.x >= -0.6636058 
			&& GameObject.Find("cream1").transform.position.x <= 1.3363942 
			&& GameObject.Find("cream1").transform.position.y > -1.1115692 
			&& GameObject.Find("cream1").transform.position.y < 0.8884308 
			&& !iscream1)
		{
			
			if(!GameObject.Find("sound_soap").audio.isPlaying)
			{
				GameObject.Find("sound_soap").audio.Play();
			}
			
			if(alpha_cream1 > 0)
			{
				alpha_cream1 = alpha_cream1 - 0.008f;
				alpha_woundcream1 = alpha_woundcream1 + 0.016f;
				
				GameObject.Find("cream1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_cream1);
				GameObject.Find("cream_wound1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_woundcream1);
				
				if(alpha_cream1 <= 0.5)
				{
					GameObject.Find("cream1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
					GameObject.Find("sound_soap").audio.Stop();
					iscream1 = true;
					
				}
			}
		}
		
		// needle1 and needle2 share the same 1.1 by 0.6 rectangle. Each fires once and plays a cut
		// animation; the animation's completion callback moves the sequence on.
		if(GameObject.Find("needle1").transform.position.x >= 0.0368026 
			&& GameObject.Find("needle1").transform.position.x <= 1.1368026 
			&& GameObject.Find("needle1").transform.position.y > -0.6538796 
			&& GameObject.Find("needle1").transform.position.y < -0.0538796 
			&& !isneedle1)
		{
			GameObject.Find("sound_ouch").audio.Play();
			isneedle1 = true;
			
			GameObject.Find("zoomed_cut1").GetComponent<tk2dSpriteAnimator>().Play();
			// AnimationCompleted is assigned, not added to, so this replaces any handler already
			// on that animator.
			GameObject.Find("zoomed_cut1").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OnAnimationCut1Complete;
			
			Destroy (GameObject.Find("needle1").GetComponent<DragSpa>());
			iTween.MoveTo(GameObject.Find("needle1"), iTween.Hash("x", -4.487794f ,"easeType", iTween.EaseType.easeOutExpo, "time", 1f));
		}
		
		
		
		if(GameObject.Find("needle2").transform.position.x >= 0.0368026 
			&& GameObject.Find("needle2").transform.position.x <= 1.1368026 
			&& GameObject.Find("needle2").transform.position.y > -0.6538796 
			&& GameObject.Find("needle2").transform.position.y < -0.0538796 
			&& !isneedle2)
		{
			GameObject.Find("sound_ouch").audio.Play();
			isneedle2 = true;
			
			GameObject.Find("zoomed_cut2").GetComponent<tk2dSpriteAnimator>().Play();
			GameObject.Find("zoomed_cut2").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OnAnimationCut2Complete;
			
			Destroy (GameObject.Find("needle2").GetComponent<DragSpa>());
			iTween.MoveTo(GameObject.Find("needle2"), iTween.Hash("x", -4.487794f ,"easeType", iTween.EaseType.easeOutExpo, "time", 1f));
		}
		
		
		// The first tweezer rectangle spans x -1.48 to -0.38 and y 0.51 to 1.11. The tweezer loses
		// its DragSpa here and only gets it back in OnAnimationCut1Complete.
		if(GameObject.Find("tweezer").transform.position.x >= -1.480315 
			&& GameObject.Find("tweezer").transform.position.x <= -0.380315 
			&& GameObject.Find("tweezer").transform.position.y > 0.5117138 
			&& GameObject.Find("tweezer").transform.position.y < 1.1117138 
			&& !iscut1)
		{
			Destroy (GameObject.Find("tweezer").GetComponent<DragSpa>());
			
			GameObject.Find("tweezer").GetComponent<tk2dSpriteAnimator>().Play();
			iscut1 = true;
			
			GameObject.Find("sound_knife").audio.Play();
			
			
			
			// bomb1 falls to y -8.23 over 0.4 s, and iTween then calls onbomb1 on this object.
			iTween.MoveTo(GameObject.Find("bomb1"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.linear, "time", 0.4f, "oncomplete", "onbomb1", "oncompletetarget", this.gameObject));
			
		}
		
		
		
		// The second tweezer rectangle. It requires iscut1, so it cannot fire before the first
		// bomb has been taken.
		if(GameObject.Find("tweezer").transform.position.x >= -0.5398845 
			&& GameObject.Find("tweezer").transform.position.x <= 0.5601155 
			&& GameObject.Find("tweezer").transform.position.y > -1.989015 
			&& GameObject.Find("tweezer").transform.position.y < -1.389015 
			&& !iscut2
			&& iscut1
			)
		{
			Destroy (GameObject.Find("tweezer").GetComponent<DragSpa>());
			
			GameObject.Find("tweezer").GetComponent<tk2dSpriteAnimator>().Play();
			iscut2 = true;
			
			GameObject.Find("sound_knife").audio.Play();
			iTween.MoveTo(GameObject.Find("bomb2"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.linear, "time", 0.4f, "oncomplete", "onbomb2", "oncompletetarget", this.gameObject));
			
		}
		
		// Fade-out phase. alpha_smoke drops 0.002 per frame, about 500 frames from 1 to 0, fading
		// the smoke screen and all five fire sprites together. Clearing isfire at 0 or below stops
		// the phase after one pass.
		if(isfire && alpha_smoke >= 0)
		{
			alpha_smoke = alpha_smoke - 0.002f;
					
			GameObject.Find("smoke_screen").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_smoke);
			GameObject.Find("fire1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_smoke);
			GameObject.Find("fire2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_smoke);
			GameObject.Find("fire3").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_smoke);
			GameObject.Find("fire4").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_smoke);
			GameObject.Find("fire5").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_smoke);
			
			// The fire is out. Soot overlays go to 0.6 alpha, the soot particles start, and
			// btn_cutter is made fully visible and wired to cutter.
			if(alpha_smoke <= 0){
				playSparkles();
				isfire = false;
				
				GameObject.Find("blackness1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.6f);
				GameObject.Find("blackness2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.6f);
				GameObject.Find("blackness3").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.6f);
				GameObject.Find("blackness4").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.6f);
				GameObject.Find("blackness5").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.6f);
				
				GameObject.Find("black1").GetComponent<ParticleSystem>().Play();
				GameObject.Find("black2").GetComponent<ParticleSystem>().Play();
				GameObject.Find("black3").GetComponent<ParticleSystem>().Play();
				GameObject.Find("black4").GetComponent<ParticleSystem>().Play();
				GameObject.Find("black5").GetComponent<ParticleSystem>().Play();
				
				Utils.ZoomInOutModifier(GameObject.Find("btn_cutter"), 0.5f, 1.1f, 1.1f, 1.1f);
				
				GameObject.Find("btn_cutter").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
				GameObject.Find("btn_cutter").AddComponent<tk2dButton>();
				GameObject.Find("btn_cutter").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
				GameObject.Find("btn_cutter").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
				GameObject.Find("btn_cutter").GetComponent<tk2dButton>().messageNameTU = "cutter";
			}
		}
		
		// The extinguisher rectangle is large, 4.6 wide by 8 tall. Filling also needs
		// GameManager.Instance.isfireTap, which this script only clears in Start.
		if(GameObject.Find("fire_extinguisher").transform.position.x >= -2.23745118 
			&& GameObject.Find("fire_extinguisher").transform.position.x <= 2.36254882 
			&& GameObject.Find("fire_extinguisher").transform.position.y > -3.6267639 
			&& GameObject.Find("fire_extinguisher").transform.position.y < 4.3732361 
			&& !isfire
			&& GameManager.Instance.isfireTap)
		{
			GameObject.Find("smoke").GetComponent<ParticleSystem>().Play();
			if(alpha_smoke < 1)
			{
				// Fill phase: +0.008 per frame, about 125 frames from 0 to 1. At 1, isfire
				// switches Update into the fade-out phase, and the extinguisher drops to y -8,
				// below this rectangle, so the fill does not resume.
				alpha_smoke = alpha_smoke + 0.008f;
				GameObject.Find("smoke_screen").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,alpha_smoke);
				
				if(alpha_smoke >= 1)
				{
					isfire = true;
					
					Destroy (GameObject.Find("fire_extinguisher").GetComponent<DragSpa>());
					iTween.MoveTo(GameObject.Find("fire_extinguisher"), iTween.Hash("y", -8f ,"easeType", iTween.EaseType.easeOutExpo, "time", 1f));
					
					
				}
			}	
			
		}
		
		// Six rope rectangles for the cutter, each 1.1 wide and 0.6 tall, at different heights. A
		// hit plays the cutter animation, sets that rope's flag, plays the knife sound, and
		// rotates the rope's two halves to plus and minus 38 degrees over 0.1 s.
		if(GameObject.Find("cutter").transform.position.x >= 0.5632534 
			&& GameObject.Find("cutter").transform.position.x <= 1.6632534 
			&& GameObject.Find("cutter").transform.position.y > 1.685201 
			&& GameObject.Find("cutter").transform.position.y < 2.285201 
			&& !isrope1)
		{
			GameObject.Find("cutter").GetComponent<tk2dSpriteAnimator>().Play();
			
			isrope1 = true;
			
			GameObject.Find("sound_knife").audio.Play();
			
			iTween.RotateTo(GameObject.Find("rope1a"), iTween.Hash("z", 38, "time", 0.1f));
			// Only the b half carries the oncomplete, so onrope1 runs exactly once per cut. The
			// other five ropes follow the same pattern with their own callbacks.
			iTween.RotateTo(GameObject.Find("rope1b"), iTween.Hash("z", -38, "time", 0.1f, "oncomplete", "onrope1", "oncompletetarget", this.gameObject));
		}
		
		
		
		if(GameObject.Find("cutter").transform.position.x >= 0.751076 
			&& GameObject.Find("cutter").transform.position.x <= 1.851076 
			&& GameObject.Find("cutter").transform.position.y > 0.3078349 
			&& GameObject.Find("cutter").transform.position.y < 0.9078349 
			&& !isrope2)
		{
			GameObject.Find("cutter").GetComponent<tk2dSpriteAnimator>().Play();
			
			isrope2 = true;
			
			GameObject.Find("sound_knife").audio.Play();
			
			iTween.RotateTo(GameObject.Find("rope2a"), iTween.Hash("z", 38, "time", 0.1f));
			iTween.RotateTo(GameObject.Find("rope2b"), iTween.Hash("z", -38, "time", 0.1f, "oncomplete", "onrope2", "oncompletetarget", this.gameObject));
		}
		
		
		if(GameObject.Find("cutter").transform.position.x >= 0.64673 
			&& GameObject.Find("cutter").transform.position.x <= 1.74673 
			&& GameObject.Find("cutter").transform.position.y > -0.9234463 
			&& GameObject.Find("cutter").transform.position.y < -0.3234463 
			&& !isrope3)
		{
			GameObject.Find("cutter").GetComponent<tk2dSpriteAnimator>().Play();
			
			isrope3 = true;
			
			GameObject.Find("sound_knife").audio.Play();
			
			iTween.RotateTo(GameObject.Find("rope3a"), iTween.Hash("z", 38, "time", 0.1f));
			iTween.RotateTo(GameObject.Find("rope3b"), iTween.Hash("z", -38, "time", 0.1f, "oncomplete", "onrope3", "oncompletetarget", this.gameObject));
		}
		
		if(GameObject.Find("cutter").transform.position.x >= 0.6258609 
			&& GameObject.Find("cutter").transform.position.x <= 1.7258609 
			&& GameObject.Find("cutter").transform.position.y > -1.883428 
			&& GameObject.Find("cutter").transform.position.y < -1.283428 
			&& !isrope4)
		{
			GameObject.Find("cutter").GetComponent<tk2dSpriteAnimator>().Play();
			
			isrope4 = true;
			
			GameObject.Find("sound_knife").audio.Play();
			
			iTween.RotateTo(GameObject.Find("rope4a"), iTween.Hash("z", 38, "time", 0.1f));
			iTween.RotateTo(GameObject.Find("rope4b"), iTween.Hash("z", -38, "time", 0.1f, "oncomplete", "onrope4", "oncompletetarget", this.gameObject));
		}
		
		
		if(GameObject.Find("cutter").transform.position.x >= 0.6884684 
			&& GameObject.Find("cutter").transform.position.x <= 1.7884684 
			&& GameObject.Find("cutter").transform.position.y > -2.488634 
			&& GameObject.Find("cutter").transform.position.y < -1.888634 
			&& !isrope5)
		{
			GameObject.Find("cutter").GetComponent<tk2dSpriteAnimator>().Play();
			
			isrope5 = true;
			
			GameObject.Find("sound_knife").audio.Play();
			
			iTween.RotateTo(GameObject.Find("rope5a"), iTween.Hash("z", 38, "time", 0.1f));
			iTween.RotateTo(GameObject.Find("rope5b"), iTween.Hash("z", -38, "time", 0.1f, "oncomplete", "onrope5", "oncompletetarget", this.gameObject));
		}
		
		if(GameObject.Find("cutter").transform.position.x >= 0.792814 
			&& GameObject.Find("cutter").transform.position.x <= 1.892814 
			&& GameObject.Find("cutter").transform.position.y > -3.323401 
			&& GameObject.Find("cutter").transform.position.y < -2.723401 
			&& !isrope6)
		{
			GameObject.Find("cutter").GetComponent<tk2dSpriteAnimator>().Play();
			
			isrope6 = true;
			
			GameObject.Find("sound_knife").audio.Play();
			
			iTween.RotateTo(GameObject.Find("rope6a"), iTween.Hash("z", 38, "time", 0.1f));
			iTween.RotateTo(GameObject.Find("rope6b"), iTween.Hash("z", -38, "time", 0.1f, "oncomplete", "onrope6", "oncompletetarget", this.gameObject));
		}
	
	}
	
	
	/// <summary>
	/// Called when a rope's split rotation ends. It drops both halves to y -8.23, hides the rope
	/// hint, and checks whether all six ropes are now cut. onrope2 to onrope6 do the same for their
	/// own ropes.
	/// </summary>
	void onrope1()
	{
		iTween.MoveTo(GameObject.Find("rope1a"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.linear, "time", 1f, "speed", 1f));
		iTween.MoveTo(GameObject.Find("rope1b"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.linear, "time", 0.1f, "speed", 1f));
		
		FlagRope();
		AllRope();
	}
	void onrope2()
	{
		iTween.MoveTo(GameObject.Find("rope2a"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.linear, "time", 1f, "speed", 1f));
		iTween.MoveTo(GameObject.Find("rope2b"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.linear, "time", 0.1f, "speed", 1f));
		
		FlagRope();
		AllRope();
	}
	
	void onrope3()
	{
		iTween.MoveTo(GameObject.Find("rope3a"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.linear, "time", 1f, "speed", 1f));
		iTween.MoveTo(GameObject.Find("rope3b"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.linear, "time", 0.1f, "speed", 1f));
		
		FlagRope();
		AllRope();
	}
	
	void onrope4()
	{
		iTween.MoveTo(GameObject.Find("rope4a"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.linear, "time", 1f, "speed", 1f));
		iTween.MoveTo(GameObject.Find("rope4b"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.linear, "time", 0.1f, "speed", 1f));
		
		FlagRope();
		AllRope();
	}
	
	void onrope5()
	{
		iTween.MoveTo(GameObject.Find("rope5a"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.linear, "time", 1f, "speed", 1f));
		iTween.MoveTo(GameObject.Find("rope5b"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.linear, "time", 0.1f, "speed", 1f));
		
		FlagRope();
		AllRope();
	}
	
	void onrope6()
	{
		iTween.MoveTo(GameObject.Find("rope6a"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.linear, "time", 1f, "speed", 1f));
		iTween.MoveTo(GameObject.Find("rope6b"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.linear, "time", 0.1f, "speed", 1f));
		
		FlagRope();
		AllRope();
	}
	
	/// <summary>
	/// Runs after every rope drop but acts only when all six flags are true and isallrope is still
	/// false. It retires the cutter to y -8 and lights and wires btn_tweezer, which starts the bomb
	/// steps.
	/// </summary>
	void AllRope()
	{
		if(!isallrope && isrope1 && isrope2 && isrope3 && isrope4 && isrope5 && isrope6)
		{
			isallrope = true;
			
			Destroy(GameObject.Find("cutter").GetComponent<DragSpa>());
			iTween.MoveTo(GameObject.Find("cutter"), iTween.Hash("y", -8f ,"easeType", iTween.EaseType.easeOutExpo, "time", 1f));
			
			Utils.ZoomInOutModifier(GameObject.Find("btn_tweezer"), 0.5f, 1.1f, 1.1f, 1.1f);
				
			GameObject.Find("btn_tweezer").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("btn_tweezer").AddComponent<tk2dButton>();
			GameObject.Find("btn_tweezer").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
			GameObject.Find("btn_tweezer").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
			GameObject.Find("btn_tweezer").GetComponent<tk2dButton>().messageNameTU = "tweezer";
			
			playSparkles();
			
			
		}
		
	}
	
	/// <summary>
	/// Hides the rope hint if any rope flag is set. When called from an onrope callback, that
	/// rope's flag is already true, so the hint disappears after the first cut.
	/// </summary>
	void FlagRope()
	{
		if(isrope1 || isrope2 || isrope3 || isrope4 || isrope5 || isrope6)
		{
			GameManager.Instance.pointer_rope.SetActive(false);
		}
	}
	
	/// <summary>
	/// Handler for btn_cutter. It shows the rope hint and slides the cutter in, and the ropes are
	/// armed by OncutterComplete when the slide ends. It then disables btn_cutter by destroying its
	/// iTween and tk2dButton and dimming it to 0.7 alpha; the other tool buttons are disabled the
	/// same way.
	/// </summary>
	void cutter()
	{
	
		GameManager.Instance.pointer_rope.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.pointer_rope, 0.5f, 1.1f, 1.1f, 1.1f);
		
		iTween.MoveTo(GameObject.Find("cutter"), iTween.Hash("x", -0.6218502f ,"easeType", iTween.EaseType.easeOutExpo, "time", 1f, "oncomplete", "OncutterComplete", "oncompletetarget", this.gameObject));
		
		Destroy (GameObject.Find("btn_cutter").GetComponent<iTween>());
		Destroy (GameObject.Find("btn_cutter").GetComponent<tk2dButton>());

		GameObject.Find("btn_cutter").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.7f);
	}

	/// <summary>
	/// Handler for btn_fire. It slides the extinguisher in, and spraying is then driven by the
	/// extinguisher rectangle in Update.
	/// </summary>
	void fire()
	{
		iTween.MoveTo(GameObject.Find("fire_extinguisher"), iTween.Hash("x", -0.2603612f ,"easeType", iTween.EaseType.easeOutExpo, "time", 1f));
		
		Destroy (GameObject.Find("btn_fire").GetComponent<iTween>());
		Destroy (GameObject.Find("btn_fire").GetComponent<tk2dButton>());
		
		GameObject.Find("btn_fire").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.7f);
	}
	
	/// <summary>
	/// Handler for btn_tweezer. It shows the first cut hint, slides the tweezer in toward the first
	/// tweezer rectangle, and disables the button.
	/// </summary>
	void tweezer()
	{
		GameManager.Instance.pointer_cut1.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.pointer_cut1, 0.5f, 1.1f, 1.1f, 1.1f);
		
		iTween.MoveTo(GameObject.Find("tweezer"), iTween.Hash("x", -0.38f ,"easeType", iTween.EaseType.easeOutExpo, "time", 1f));
		
		Destroy (GameObject.Find("btn_tweezer").GetComponent<iTween>());
		Destroy (GameObject.Find("btn_tweezer").GetComponent<tk2dButton>());

		GameObject.Find("btn_tweezer").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.7f);
	}
	
	/// <summary>
	/// Runs after bomb1 has dropped. It hides the first hint, parks the tweezer at (3.55, 1.67),
	/// outside both tweezer rectangles, and slides cut1 in for the needle1 step.
	/// </summary>
	void onbomb1()
	{
		GameManager.Instance.pointer_cut1.SetActive(false);
		GameObject.Find("tweezer").transform.position = new Vector2(3.55f, 1.670023f);
		
		iTween.MoveTo(GameObject.Find("cut1"), iTween.Hash("x", 0f ,"easeType", iTween.EaseType.linear, "time", 0.5f));
	}

	/// <summary>
	/// Same as onbomb1, but for the second bomb, the cut2 panel and the second hint.
	/// </summary>
	void onbomb2()
	{
		GameManager.Instance.pointer_cut2.SetActive(false);
		GameObject.Find("tweezer").transform.position = new Vector2(3.55f, 1.670023f);
		
		iTween.MoveTo(GameObject.Find("cut2"), iTween.Hash("x", 0f ,"easeType", iTween.EaseType.linear, "time", 0.5f));
	}
	
	/// <summary>
	/// Ends the first needle step. It hides bomb_cut1 and slides cut1 away, gives the tweezer its
	/// DragSpa back, slides it in again, and shows the second cut hint for the second tweezer
	/// rectangle.
	/// </summary>
	void OnAnimationCut1Complete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		playSparkles();
		GameObject.Find("bomb_cut1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		iTween.MoveTo(GameObject.Find("cut1"), iTween.Hash("x", -8.23f ,"easeType", iTween.EaseType.linear, "time", 0.5f));
		
		GameObject.Find("tweezer").AddComponent<DragSpa>();
		iTween.MoveTo(GameObject.Find("tweezer"), iTween.Hash("x", -0.38f ,"easeType", iTween.EaseType.easeOutExpo, "time", 1f));
		
		GameManager.Instance.pointer_cut2.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.pointer_cut2, 0.5f, 1.1f, 1.1f, 1.1f);
	}
	/// <summary>
	/// Ends the second needle step. It hides bomb_cut2, slides cut2 away, and lights and wires
	/// btn_cream, which starts the burn steps.
	/// </summary>
	void OnAnimationCut2Complete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		playSparkles();
		GameObject.Find("bomb_cut2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		iTween.MoveTo(GameObject.Find("cut2"), iTween.Hash("x", -8.23f ,"easeType", iTween.EaseType.linear, "time", 0.5f));
		
		GameObject.Find("btn_cream").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		Utils.ZoomInOutModifier(GameObject.Find("btn_cream"), 0.5f, 1.1f, 1.1f, 1.1f);
		
		GameObject.Find("btn_cream").AddComponent<tk2dButton>();
		GameObject.Find("btn_cream").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
		GameObject.Find("btn_cream").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
		GameObject.Find("btn_cream").GetComponent<tk2dButton>().messageNameTU = "cream";
	}
	
	/// <summary>
	/// Handler for btn_cream. It disables the button and makes burn1 tappable, with a pulse and its
	/// hint.
	/// </summary>
	void cream()
	{
		Destroy (GameObject.Find("btn_cream").GetComponent<iTween>());
		Destroy (GameObject.Find("btn_cream").GetComponent<tk2dButton>());
		
		GameObject.Find("btn_cream").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.7f);
		
		GameManager.Instance.pointer_burn1.SetActive(true);
		Utils.ZoomInOutModifier(GameObject.Find("burn1"), 0.5f, 1.1f, 1.1f, 1.1f);
		
		GameObject.Find("burn1").AddComponent<tk2dButton>();
		GameObject.Find("burn1").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
		GameObject.Find("burn1").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
		GameObject.Find("burn1").GetComponent<tk2dButton>().messageNameTU = "burn1";
		
	}
	
	/// <summary>
	/// Tapping burn1 stops its pulse and removes its button, then slides wound1 in to x 0. It also
	/// resets cream1's flag and alphas, so the cream rectangle in Update starts a fresh fade from
	/// alpha 1.
	/// </summary>
	void burn1()
	{
		GameManager.Instance.pointer_burn1.SetActive(false);
		
		Destroy (GameObject.Find("burn1").GetComponent<iTween>());
		Destroy (GameObject.Find("burn1").GetComponent<tk2dButton>());
		
		iTween.MoveTo(GameObject.Find("wound1"), iTween.Hash("x", 0f ,"easeType", iTween.EaseType.linear, "time", 0.5f));
		
		isburn1 = true;
		
		iscream1 = false;
		alpha_cream1 = 1;
		alpha_woundcream1 = 0;
		
		
	}
	
	/// <summary>
	/// Like burn1, but it also adds DragSpa to cream2, the same component the Update steps remove
	/// when they retire a tool.
	/// </summary>
	void burn2()
	{
		GameObject.Find("cream2").AddComponent<DragSpa>();
		
		GameManager.Instance.pointer_burn2.SetActive(false);
		
		Destroy (GameObject.Find("burn2").GetComponent<iTween>());
		Destroy (GameObject.Find("burn2").GetComponent<tk2dButton>());
		
		iTween.MoveTo(GameObject.Find("wound2"), iTween.Hash("x", 0f ,"easeType", iTween.EaseType.linear, "time", 0.5f));
		
		iscream2 = false;
		alpha_cream2 = 1;
		alpha_woundcream2 = 0;
		
	}
	
	/// <summary>
	/// Handler for btn_ice. It disables the button and makes blotch1 tappable, with a pulse and its
	/// hint.
	/// </summary>
	void ice()
	{
		Destroy (GameObject.Find("btn_ice").GetComponent<iTween>());
		Destroy (GameObject.Find("btn_ice").GetComponent<tk2dButton>());
		
		GameObject.Find("btn_ice").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.7f);
		
		GameManager.Instance.pointer_blotch1.SetActive(true);
		Utils.ZoomInOutModifier(GameObject.Find("blotch1"), 0.5f, 1.1f, 1.1f, 1.1f);
		
		GameObject.Find("blotch1").AddComponent<tk2dButton>();
		GameObject.Find("blotch1").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
		GameObject.Find("blotch1").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
		GameObject.Find("blotch1").GetComponent<tk2dButton>().messageNameTU = "blotch1";
		
	}
	
	/// <summary>
	/// Tapping blotch1 plays the ouch sound, removes the hint and button, and slides ice1 in. The
	/// icecube1 rectangle in Update does the rest.
	/// </summary>
	void blotch1()
	{
		GameObject.Find("sound_ouch").audio.Play();
		GameManager.Instance.pointer_blotch1.SetActive(false);
		
		Destroy (GameObject.Find("blotch1").GetComponent<iTween>());
		Destroy (GameObject.Find("blotch1").GetComponent<tk2dButton>());
		
		iTween.MoveTo(GameObject.Find("ice1"), iTween.Hash("x", 0f ,"easeType", iTween.EaseType.linear, "time", 0.5f));
		
	}
	
	/// <summary>
	/// Same as blotch1, for blotch2 and ice2. The icecube2 rectangle then leads to btn_xray.
	/// </summary>
	void blotch2()
	{
		GameObject.Find("sound_ouch").audio.Play();
		GameManager.Instance.pointer_blotch2.SetActive(false);
		
		Destroy (GameObject.Find("blotch2").GetComponent<iTween>());
		Destroy (GameObject.Find("blotch2").GetComponent<tk2dButton>());
		
		iTween.MoveTo(GameObject.Find("ice2"), iTween.Hash("x", 0f ,"easeType", iTween.EaseType.linear, "time", 0.5f));
		
	}
	
	/// <summary>
	/// Handler for btn_xray. It disables the button and slides the xray panel to x 15.66. The panel
	/// returns to x -6 in OnAnimationComplete.
	/// </summary>
	void xray()
	{
		Destroy (GameObject.Find("btn_xray").GetComponent<iTween>());
		Destroy (GameObject.Find("btn_xray").GetComponent<tk2dButton>());
		
		GameObject.Find("btn_xray").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0.7f);
		
		iTween.MoveTo(GameObject.Find("xray"), iTween.Hash("x", 15.66f, "easeType", iTween.EaseType.linear, "time", 0.5f));
		
		
	}
	
	/// <summary>
	/// Plays the xray_anim animation, which Start set pulsing, and routes its completion to
	/// OnAnimationComplete.
	/// </summary>
	void xray_anim()
	{
		GameObject.Find("xray_anim").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("xray_anim").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OnAnimationComplete;
	}
	
	/// <summary>
	/// Last treatment result. It undoes the soot overlays and soot particles that the fire step
	/// turned on, pulses nxtbtn, and switches the character sprite to the one named in the literal,
	/// looked up in that sprite's own collection.
	/// </summary>
	void OnAnimationComplete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		playSparkles();
		iTween.MoveTo(GameObject.Find("xray"), iTween.Hash("x", -6f ,"easeType", iTween.EaseType.linear, "time", 0.5f));
		
		GameObject.Find("blackness1").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("blackness2").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("blackness3").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("blackness4").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("blackness5").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		GameObject.Find("black1").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("black2").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("black3").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("black4").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("black5").GetComponent<ParticleSystem>().Stop();
		
		Utils.ZoomInOutModifier(GameObject.Find("nxtbtn"), 0.5f, 1.1f, 1.1f, 1.1f);
		GameObject.Find("character").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("character").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("haracter_3_03"));
	}
	
	/// <summary>
	/// Used when steps complete: plays the sparkle sound and starts the magnifier sparkle burst at
	/// sortingOrder 100, above every other order set in this script.
	/// </summary>
	void playSparkles()
	{
		GameObject.Find("sound_sparkles").audio.Play();
		GameObject.Find("sparkles_magnafier").GetComponent<ParticleSystem>();
		GameObject.Find("sparkles_magnafier").renderer.sortingOrder = 100;
		GameObject.Find("sparkles_magnafier").GetComponent<ParticleSystem>().Play();
	}
	
	/// <summary>
	/// Handler for nxtbtn. It lowers play_count in PlayerPrefs by one, starting from 0 when unset,
	/// so it can go to -1. It then slides the play UI away and branches on fb_dialog: above 0, the
	/// fb dialog panel slides in; otherwise only fb_btns moves.
	/// </summary>
	void next()
	{
		
		PlayerPrefs.SetInt("play_count", PlayerPrefs.GetInt("play_count", 0) - 1);
		playfinalSparkles();
		
		GameObject.Find("btnpress").audio.Play();
		iTween.MoveTo(GameObject.Find("frame"), iTween.Hash("x", 0.43f, "speed", 8f, "time", 0.5f));
		
		// Same display rule as in Start: show the count, and blank the s text when the count is
		// exactly 1.
		GameObject.Find("fb_share").GetComponent<tk2dTextMesh>().text = ""+PlayerPrefs.GetInt("fb_dialog", 0);
		
		if(PlayerPrefs.GetInt("fb_dialog", 0) == 1)
		{
			GameObject.Find("s").GetComponent<tk2dTextMesh>().text = "";
		}
		
		// 0.1 s drop of move; its oncomplete calls OnfinalComplete, which shows a Chartboost ad.
		iTween.MoveTo(GameObject.Find("move"), iTween.Hash("y", -8f, "time", 0.1f, "easeType", iTween.EaseType.easeInExpo, "oncomplete", "OnfinalComplete", "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("all_btns"), iTween.Hash("y", -8f, "time", 0.5f, "easeType", iTween.EaseType.easeInExpo));
		iTween.MoveTo(GameObject.Find("btns"), iTween.Hash("y", -8f, "time", 0.5f, "easeType", iTween.EaseType.easeInExpo));
		
		if(PlayerPrefs.GetInt("fb_dialog", 0) > 0)
		{
			iTween.MoveTo(GameObject.Find("fb_btns"), iTween.Hash("x", -6, "speed", 5f));
			iTween.MoveTo(GameObject.Find("fb_dialog"), iTween.Hash("x", 0.02f, "speed", 5.5f,  "time", 0.5f));
		}else{
			iTween.MoveTo(GameObject.Find("fb_btns"), iTween.Hash("x", -2.88, "speed", 5f));
		}
		
		AdsHandler.Instance.LogScreenGoogleAnalytic("Final Scene");
	}
	
	/// <summary>
	/// Closes the fb dialog by sliding it to x -8.94 and moving fb_btns to -2.88, the same spot
	/// next uses when fb_dialog is 0 or below.
	/// </summary>
	void cross()
	{
		GameObject.Find("btnpress").audio.Play();
		iTween.MoveTo(GameObject.Find("fb_btns"), iTween.Hash("x", -2.88, "speed", 5f));
		iTween.MoveTo(GameObject.Find("fb_dialog"), iTween.Hash("x", -8.94f, "speed", 5.5f,  "time", 0.5f));
	}
	
	/// <summary>
	/// Coroutine that plays the camera sound, shows the white sprite at full alpha for 0.5 s, hides
	/// it, then calls CaptureButtonUp on FSCMainScript. The wait only takes effect when it runs
	/// through StartCoroutine.
	/// </summary>
	IEnumerator White()
	{
		GameObject.Find("camera").audio.Play();
		GameObject.Find("white").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("white").transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		FSCMainScript.Instance.CaptureButtonUp();
	}
	void OnfinalComplete()
	{
		AdsController.ShowChartboostManually();
	}
	
	/// <summary>
	/// Reactivates the btns object that Start cached on GameManager.Instance; next tweens the same
	/// object down.
	/// </summary>
	void OndialogComplete()
	{
		GameManager.Instance.btns.SetActive(true);
		
	}
	
	/// <summary>
	/// Loads the scene at build index 10 by a literal number, unlike the back key and fb_cross,
	/// which use the Scenes enum.
	/// </summary>
	void restore()
	{
		GameObject.Find("btnpress").audio.Play();
		Application.LoadLevel(10);
	}
	/// <summary>
	/// Destroys the in_game_sound object before loading build index 1.
	/// </summary>
	void home()
	{
		GameObject.Find("btnpress").audio.Play();
		Destroy(GameObject.Find("in_game_sound"));
		Application.LoadLevel(1);
	}
	
	/// <summary>
	/// Three sparkle systems at sortingOrder 100 plus the sparkle sound; only next calls this.
	/// </summary>
	void playfinalSparkles()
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
	
	/// <summary>
	/// Runs when the cutter finishes sliding in. Clearing all six flags is what arms the rope
	/// rectangles in Update.
	/// </summary>
	void OncutterComplete()
	{
		isrope1 = false;
		isrope2 = false;
		isrope3 = false;
		isrope4 = false;
		isrope5 = false;
		isrope6 = false;
	}
	
	/// <summary>
	/// Plays the button sound and loads the character selection scene by its Scenes enum value.
	/// </summary>
	void fb_cross(){
		GameObject.Find("btnpress").audio.Play();
		Application.LoadLevel((int)Scenes.CharacterSelection);
	}
	
}
