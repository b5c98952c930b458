/*
 * Runs a treatment sequence in one scene: the player drags tools onto fixed rectangular zones of
 * the character, and each hit fades, moves or unlocks the next sprite. Update checks tool
 * positions every frame against hard-coded world-space boxes, and one-shot bool flags stop each
 * step from firing twice. Button presses and tween completions arrive as messages sent by name
 * (tk2dButton messageNameTU, iTween oncomplete), so methods such as sword1, needle or onRope1 are
 * reached by string and must keep their exact names. Pointer objects are cached on
 * GameManager.Instance in Start so later steps can switch them back on. The chain ends in next(),
 * which slides in the final frame and the share dialog.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Scene objects are looked up with GameObject.Find on each use, so renaming an object in the scene
/// throws a NullReferenceException when the step that uses it runs.
/// </summary>
public class Character1Script : MonoBehaviour 
{
	/// <summary>
	/// Set only when the cream 2 fade finishes. The bullet 1 tweezer zone requires it, so bullet 1
	/// cannot be pulled before that point.
	/// </summary>
	bool issword2complete;
	/// <summary>
	/// One-shot latches for the two needle zones. Once a latch is set, Update skips that zone and
	/// the stitch animation is not restarted.
	/// </summary>
	bool isneedle1;
	bool isneedle2;
	/// <summary>
	/// Each flag is set as soon as the scissors enter that rope's zone, before the cut tween ends.
	/// AllRope needs isrope1 to isrope4 all true.
	/// </summary>
	bool isrope1;
	bool isrope2;
	bool isrope3;
	bool isrope4;
	bool isrope5;
	bool isbullet1;
	bool isbullet2;
	/// <summary>
	/// True only while a cream has been applied and its wound overlay is fading out. It is cleared
	/// again when that fade reaches zero.
	/// </summary>
	bool iscream1;
	bool iscream2;
	/// <summary>
	/// Handshake from AllRope to the next Update. It is raised once all four ropes are cut and
	/// lowered on the first frame that reads it.
	/// </summary>
	bool isallrope;
	/// <summary>
	/// Closes the cotton step. The cotton zone test checks it, so the fade and its completion
	/// effects happen once.
	/// </summary>
	bool isdripwound;
    float alpha_dripwound1;

	/// <summary>
	/// Opacity of the cream jars. Each starts at 1, and application stops once it reaches 0.5,
	/// which leaves the jar half transparent.
	/// </summary>
	float alpha_cream1;
	float alpha_cream2;
	float alpha_wound1;
	/// <summary>
	/// Opacity of the cream overlay on each wound. It rises while the cream is applied, then falls
	/// back to 0 once the matching iscream flag is set.
	/// </summary>
	float alpha_woundcream2;
	float alpha_woundcream1;
	/// <summary>
	/// Makes sure the cotton's iTween component is destroyed only on the first frame of contact.
	/// </summary>
	bool iscottonmodifier;
	bool iseye;
	float alpha_eye;

	void Start()
	{
		GameObject.Find("laughing").audio.Play();

		// Sprites that start visible and fade out begin at alpha 1. The cream overlays, which fade
		// in first, begin at 0.
		alpha_dripwound1 = 1;
		alpha_eye = 1;
		alpha_cream1 = 1;
		alpha_cream2 = 1;
		alpha_wound1 = 0f;
		alpha_woundcream2 = 0;
		alpha_woundcream1 = 0;

		issword2complete = false;
		isneedle1 = false;
		isneedle2 = false;
		isrope1 = false;
		isrope2 = false;
		isrope3 = false;
		isrope4 = false;
		isrope5 = false;
		isallrope = false;
		isbullet1 = false;
		isbullet2 = false;
		iscream1 = false;
		iscream2 = false;
		iseye = false;
		isdripwound = false;
		iscottonmodifier = false;

		// Cached so OndialogComplete can reactivate the group after it has been hidden.
		GameManager.Instance.btns = GameObject.Find("btns");

		// GameObject.Find returns only active objects. The pointers are therefore found while
		// still active, cached on GameManager and then hidden. Later steps reach them through this
		// cache.
		GameManager.Instance.pointer_bullet1 = GameObject.Find("pointer_bullet1");
		GameManager.Instance.pointer_bullet2 = GameObject.Find("pointer_bullet2");
		GameManager.Instance.pointer_sword1 = GameObject.Find("pointer_sword1");
		GameManager.Instance.pointer_sword2 = GameObject.Find("pointer_sword2");
		GameManager.Instance.pointer_rope = GameObject.Find("pointer_rope");

		GameManager.Instance.pointer_sword1.SetActive(false);
		GameManager.Instance.pointer_sword2.SetActive(false);
		GameManager.Instance.pointer_bullet1.SetActive(false);
		GameManager.Instance.pointer_bullet2.SetActive(false);
		GameManager.Instance.pointer_rope.SetActive(false);

		// The scissor button pulses as the first hint. scissor() later destroys btn_scissor's
		// iTween component to stop it.
		Utils.ZoomInOutModifier(GameObject.Find("btn_scissor"), 0.5f, 1.1f, 1.1f, 1.1f);
		iTween.RotateTo(GameObject.Find("btn_home"), iTween.Hash("z",10, "speed",35f, "time", 2f, "loopType", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("btn_fb"), iTween.Hash("z",10, "speed",35f, "time", 2f, "loopType", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("btn_restore"), iTween.Hash("z",10, "speed",35f, "time", 2f, "loopType", iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("btn_capture"), iTween.Hash("z",10, "speed",35f, "time", 2f, "loopType", iTween.LoopType.pingPong));

        AdsHandler.Instance.LogScreenGoogleAnalytic("character 1 scene");
	}

	void Update()
	{
		// On Android the back key arrives as Escape. Pressing it leaves for the Ecommerce scene
		// from any step.
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel((int)Scenes.Ecommerce);
		}

		#region cotton
		// Cotton zone is a 2 by 2 unit box: x from about -0.414 to 1.586, and y strictly between
		// about -1.404 and 0.596. The cotton gets its DragSpa only in onCompletedrip.
		if (GameObject.Find("cotton").transform.position.x >= -0.4143552 
		    && GameObject.Find("cotton").transform.position.x <= 1.5856448) 
		{
			if (GameObject.Find("cotton").transform.position.y > -1.4039042 
			    && GameObject.Find("cotton").transform.position.y < 0.5960958 
			    && !isdripwound) 
			{
				if (!iscottonmodifier) {
					// Removes the pulse that onCompletedrip started, on first contact only.
					Destroy(GameObject.Find("cotton").GetComponent<iTween> ());
					iscottonmodifier = true;
				}

				if (!GameObject.Find ("sound_towel").audio.isPlaying) {
					GameObject.Find ("sound_towel").audio.Play ();
				}

				// Fades the drip wound by 0.008 per frame while the cotton stays in the box, so
				// going from 1 to 0 takes about 125 frames of contact. Leaving the box pauses the
				// fade at its current alpha.
				if (alpha_dripwound1 > 0) {
					alpha_dripwound1 -= 0.008f;
					GameObject.Find("drip_wound").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_dripwound1);
					// On completion the sound stops and DragSpa is removed so the cotton can no
					// longer be dragged. Cotton and drip slide off screen, nxtbtn pulses and the
					// character sprite switches to character_last_03.
					if (alpha_dripwound1 <= 0) {

						GameObject.Find ("sound_towel").audio.Stop ();

						isdripwound = true;
						Destroy (GameObject.Find ("cotton").GetComponent<DragSpa> ());

						iTween.MoveTo (GameObject.Find ("cotton"), iTween.Hash ("y", -8f, "easeType", iTween.EaseType.linear, "time", 1f));
						iTween.MoveTo (GameObject.Find ("drip"), iTween.Hash ("x", -6.65f, "easeType", iTween.EaseType.linear, "time", 1f));

						Utils.ZoomInOutModifier (GameObject.Find ("nxtbtn"), 0.5f, 1.1f, 1.1f, 1.1f);

						GameObject.Find ("character").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("character").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("character_last_03"));

						playSparkles ();
					}					
				}
			}			
		}
		#endregion

		#region eye
		// Ice cube zone, also 2 by 2 units. The fade runs at the same 0.008 per frame as the
		// cotton and is applied to both the zoomed and the normal swollen eye, so the two stay in
		// step.
		if (GameObject.Find("icecube").transform.position.x >= -0.591644 
		    && GameObject.Find("icecube").transform.position.x <= 1.408356) 
		{
			if (GameObject.Find("icecube").transform.position.y > -1.2709021
			    && GameObject.Find("icecube").transform.position.y < 0.7290979 
			    && !iseye) 
			{
				if (!GameObject.Find ("sound_ice").audio.isPlaying) {
					GameObject.Find ("sound_ice").audio.Play ();
				}

				if (alpha_eye > 0) {
					alpha_eye -= 0.008f;
					GameObject.Find("zoomed_swollen_eye").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_eye);
					GameObject.Find("swollen_eye").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_eye);
					// When the eye is gone, btn_needle is made opaque and given a tk2dButton at
					// run time, which is what makes it pressable. Its messageNameTU "needle"
					// matches needle() below.
					if (alpha_eye <= 0) {

						GameObject.Find ("sound_ice").audio.Stop ();

						iseye = true;
						Destroy (GameObject.Find ("icecube").GetComponent<DragSpa> ());
						
						iTween.MoveTo (GameObject.Find ("icecube"), iTween.Hash ("y", -8f, "easeType", iTween.EaseType.linear, "time", 1f));
						iTween.MoveTo (GameObject.Find ("eye"), iTween.Hash ("x", -6.65f, "easeType", iTween.EaseType.linear, "time", 1f));
						
						Utils.ZoomInOutModifier (GameObject.Find ("btn_needle"), 0.5f, 1.1f, 1.1f, 1.1f);
						GameObject.Find("btn_needle").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
						GameObject.Find("btn_needle").AddComponent<tk2dButton>();
						GameObject.Find("btn_needle").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
						GameObject.Find("btn_needle").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
						GameObject.Find("btn_needle").GetComponent<tk2dButton>().messageNameTU = "needle";

						playSparkles();
					}
				}
			}
		}
		#endregion

		#region cream
		// Second phase of cream 1, entered once the application block below sets iscream1. Each
		// frame it destroys the jar's DragSpa, re-issues its exit tween and fades the overlay and
		// zoomed wound by 0.012. Starting from the roughly 1.0 reached during application, that
		// takes about 84 frames.
		if (iscream1) {
			Destroy (GameObject.Find ("cream1").GetComponent<DragSpa> ());
			iTween.MoveTo (GameObject.Find ("cream1"), iTween.Hash ("x", -4.487794f, "easeType", iTween.EaseType.linear, "time", 1f));

			if (alpha_woundcream1 > 0) {
				alpha_woundcream1 -= 0.012f;
				GameObject.Find("cream_wound1").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_woundcream1);
				GameObject.Find("zoomed_wound1").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_woundcream1);
				// At zero, wound1 slides off, bulletcut1 is hidden and btn_ice is unlocked with
				// message "ice". Clearing iscream1 ends this phase. By then the jar has no DragSpa
				// and has been sent to x -4.49, outside the zone below.
				if (alpha_woundcream1 <= 0) {
					iTween.MoveTo(GameObject.Find("wound1"), iTween.Hash("x", -8.23f, "easeType", iTween.EaseType.easeInCirc, "time", 0.5f));

					GameObject.Find("sound_soap").audio.Stop();

					playSparkles();

					iscream1 = false;

					GameObject.Find("bulletcut1").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
					
					Utils.ZoomInOutModifier(GameObject.Find("btn_ice"), 0.5f, 1.1f, 1.1f, 1.1f);
					GameObject.Find("btn_ice").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
					GameObject.Find("btn_ice").AddComponent<tk2dButton>();
					GameObject.Find("btn_ice").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
					GameObject.Find("btn_ice").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
					GameObject.Find("btn_ice").GetComponent<tk2dButton>().messageNameTU = "ice";

				}
			}
		}

		// Cream 1 application zone, 2 by 2 units. Each frame in the box the jar loses 0.008 alpha
		// and the overlay gains 0.016. Reaching alpha_cream1 <= 0.5 takes about 63 frames and
		// leaves the overlay near 1.0 (63 × 0.016 ≈ 1.01).
		if (GameObject.Find("cream1").transform.position.x >= -0.6636058 
		    && GameObject.Find("cream1").transform.position.x <= 1.3363942) 
		{
			if (GameObject.Find("cream1").transform.position.y > -1.1115692 
			    && GameObject.Find("cream1").transform.position.y < 0.8884308 
			    && !iscream1) 
			{
				if (!GameObject.Find ("sound_soap").audio.isPlaying) {
					GameObject.Find ("sound_soap").audio.Play ();
				}

				if (alpha_cream1 > 0) {
					alpha_cream1 -= 0.008f;
					alpha_woundcream1 += 0.016f;
					GameObject.Find("cream1").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_cream1);
					GameObject.Find("cream_wound1").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_woundcream1);
					if (alpha_cream1 <= 0.5) {

						GameObject.Find("sound_soap").audio.Stop();
						iscream1 = true;
					}
				}
			}
		}

		// Cream 2 uses the same two-phase fade, but its end is the gate for bullet 1. It sets
		// issword2complete, shows pointer_bullet1 and gives the tweezer a DragSpa again, moving it
		// near the wounds so it can be dragged to the bullet 1 zone.
		if (iscream2) {
			Destroy (GameObject.Find ("cream2").GetComponent<DragSpa> ());
			iTween.MoveTo (GameObject.Find ("cream2"), iTween.Hash ("x", -4.487794f, "easeType", iTween.EaseType.linear, "time", 1f));
			if (alpha_woundcream2 > 0) {
				alpha_woundcream2 -= 0.012f;
				GameObject.Find("cream_wound2").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_woundcream2);
				GameObject.Find("zoomed_wound2").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_woundcream2);
				if (alpha_woundcream2 <= 0) {

					iTween.MoveTo(GameObject.Find("wound2"), iTween.Hash("x", -8.23f, "easeType", iTween.EaseType.easeInCirc, "time", 0.5f));

					GameObject.Find("sound_soap").audio.Stop();

					playSparkles();
					GameObject.Find("bulletcut2").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

					issword2complete = true;
					iscream2 = false;

					GameManager.Instance.pointer_bullet1.SetActive(true);
					Utils.ZoomInOutModifier(GameManager.Instance.pointer_bullet1, 0.5f, 1.1f, 1.1f, 1.1f);

					GameObject.Find("tweezer").AddComponent<DragSpa>();	
					iTween.MoveTo(GameObject.Find("tweezer"), iTween.Hash("x", -1.487794f, "y", 1.874588f, "easeType", iTween.EaseType.linear, "time", 1f)); 
				}
			}
		}

		// Cream 2 uses exactly the same box and rates as cream 1, so both jars are applied at the
		// same spot.
		if (GameObject.Find("cream2").transform.position.x >= -0.6636058 
		    && GameObject.Find("cream2").transform.position.x <= 1.3363942) 
		{
			if (GameObject.Find("cream2").transform.position.y > -1.1115692 
			    && GameObject.Find("cream2").transform.position.y < 0.8884308 
			    && !iscream2) 
			{
				if (!GameObject.Find ("sound_soap").audio.isPlaying) {
					GameObject.Find ("sound_soap").audio.Play ();
				}

				if (alpha_cream2 > 0) {
					alpha_cream2 -= 0.008f;
					alpha_woundcream2 += 0.016f;
					GameObject.Find("cream2").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_cream2);
					GameObject.Find("cream_wound2").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha_woundcream2);
					if (alpha_cream2 <= 0.5) {

						GameObject.Find("sound_soap").audio.Stop();
						iscream2 = true;
					}
				}
			}
		}
		#endregion
		
		#region rope
		// Runs once: the flag is lowered first, the scissors lose DragSpa and slide out, and
		// pointer_sword1 appears next to the sword that AllRope made pressable.
		if (isallrope)
		{
			isallrope = false;
			Destroy(GameObject.Find("scissors").GetComponent<DragSpa>());
			iTween.MoveTo(GameObject.Find("scissors"), iTween.Hash("x", -4.487794f, "easeType", iTween.EaseType.linear, "time", 1f));

			GameManager.Instance.pointer_sword1.SetActive(true);
			Utils.ZoomInOutModifier(GameManager.Instance.pointer_sword1, 0.5f, 1.1f, 1.1f, 1.1f);
		}
		#endregion

		#region needle
		// Needle zones are smaller, 1.1 by 0.6 units. Entering one latches its flag, starts the
		// zoomed cut animation and assigns the completion callback, replacing any earlier one. The
		// next step waits on that animation, not on a tween.
		if (GameObject.Find("needle1").transform.position.x >= 0.0368026 
	    && GameObject.Find("needle1").transform.position.x <= 1.1368026) 
		{
			if (GameObject.Find("needle1").transform.position.y > -0.6538796 
			    && GameObject.Find("needle1").transform.position.y < -0.0538796 
			    && !isneedle1) 
			{
				isneedle1 = true;

				GameObject.Find("zoomed_cut1").GetComponent<tk2dSpriteAnimator>().Play();
				GameObject.Find("zoomed_cut1").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OnAnimationCut1Complete;
				
				Destroy(GameObject.Find("needle1").GetComponent<DragSpa>());
				iTween.MoveTo(GameObject.Find("needle1"), iTween.Hash("x", -4.487794f, "easeType", iTween.EaseType.linear, "time", 1f));
			}
		}
		if (GameObject.Find("needle2").transform.position.x >= 0.0368026 
		    && GameObject.Find("needle2").transform.position.x <= 1.1368026) 
		{
			if (GameObject.Find("needle2").transform.position.y > -0.6538796 
			    && GameObject.Find("needle2").transform.position.y < -0.0538796 
			    && !isneedle2) 
			{
				isneedle2 = true;

				GameObject.Find("zoomed_cut2").GetComponent<tk2dSpriteAnimator>().Play();
				GameObject.Find("zoomed_cut2").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = OnAnimationCut2Complete;

				Destroy(GameObject.Find("needle2").GetComponent<DragSpa>());
				iTween.MoveTo(GameObject.Find("needle2"), iTween.Hash("x", -4.487794f, "easeType", iTween.EaseType.linear, "time", 1f));
			}
		}

		#endregion

		#region bullet1
		// Bullet 1 tweezer zone, gated on issword2complete. The bullet falls in 0.4 s, then iTween
		// sends onbullet1 to this object.
		if (GameObject.Find("tweezer").transform.position.x >= -2.128642
		    && GameObject.Find("tweezer").transform.position.x <= -1.028642) 
		{
			if (GameObject.Find("tweezer").transform.position.y > -0.8250407 
			    && GameObject.Find("tweezer").transform.position.y < -0.2250407 
			    && !isbullet1 
			    && issword2complete)
			{
				
				GameObject.Find("tweezer").GetComponent<tk2dSpriteAnimator>().Play();
				isbullet1 = true;

				GameObject.Find ("sound_knife").audio.Play ();

				iTween.MoveTo(GameObject.Find("bullet1"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.easeInCirc, "time", 0.4f, "oncomplete", "onbullet1", "oncompletetarget", this.gameObject));
			}
		}
		#endregion

		#region bullet2
		// The bullet 2 zone has no issword2complete gate. It is where pointer_bullet2, shown by
		// tweezer(), directs the tweezer first.
		if (GameObject.Find("tweezer").transform.position.x >= 0.4896899
		    && GameObject.Find("tweezer").transform.position.x <= 1.5896899) 
		{
			if (GameObject.Find("tweezer").transform.position.y > 0.0425722 
			    && GameObject.Find("tweezer").transform.position.y < 0.6425722 
			    && !isbullet2) 
			{
				
				GameObject.Find("tweezer").GetComponent<tk2dSpriteAnimator>().Play();
				isbullet2 = true;

				GameObject.Find ("sound_knife").audio.Play ();

				iTween.MoveTo(GameObject.Find("bullet2"), iTween.Hash("x", -4.511489f, "y", -8.23f, "easeType", iTween.EaseType.easeInCirc, "time", 0.4f, "oncomplete", "onbullet2", "oncompletetarget", this.gameObject));
			}
		}
		#endregion

		#region rope1
		// Each rope box is 1.1 by 0.6 units, and the four boxes sit at different heights for the
		// same scissors. A hit latches the rope's flag, plays the snip animation and sound, and
		// swings the rope halves ±38 degrees over 0.1 s. The last rotate tween's oncomplete calls
		// the matching onRope method.
		if (GameObject.Find("scissors").transform.position.x >= -0.22775661
		    && GameObject.Find("scissors").transform.position.x <= 0.87224339) 
		{
			if (GameObject.Find("scissors").transform.position.y > -0.7044197 
			    && GameObject.Find("scissors").transform.position.y < -0.1044197 
			    && !isrope1) 
			{
				GameObject.Find("scissors").GetComponent<tk2dSpriteAnimator>().Play();
				isrope1 = true;

				GameObject.Find ("sound_knife").audio.Play ();

				iTween.RotateTo(GameObject.Find("rope1a"), iTween.Hash("z", 38, "time", 0.1f));
				iTween.RotateTo(GameObject.Find("rope1b"), iTween.Hash("z", -38, "time", 0.1f, "oncomplete", "onRope1", "oncompletetarget", this.gameObject));				
			}
		} 
		#endregion
		
		#region rope2
		if (GameObject.Find("scissors").transform.position.x >= -0.293459467
		    && GameObject.Find("scissors").transform.position.x <= 0.806540533) 
		{
			if (GameObject.Find("scissors").transform.position.y > 0.3394113 
			    && GameObject.Find("scissors").transform.position.y < 0.9394113 
			    && !isrope2) 
			{
				GameObject.Find("scissors").GetComponent<tk2dSpriteAnimator>().Play();
				isrope2 = true;

				GameObject.Find ("sound_knife").audio.Play ();

				// Rope 2 has four pieces, but only rope2d carries the callback, so onRope2 runs
				// once when that tween ends.
				iTween.RotateTo(GameObject.Find("rope2a"), iTween.Hash("z", 38, "time", 0.1f));
				iTween.RotateTo(GameObject.Find("rope2b"), iTween.Hash("z", 38, "time", 0.1f));
				iTween.RotateTo(GameObject.Find("rope2c"), iTween.Hash("z", -38, "time", 0.1f));
				iTween.RotateTo(GameObject.Find("rope2d"), iTween.Hash("z", -38, "time", 0.1f, "oncomplete", "onRope2", "oncompletetarget", this.gameObject));				
			}
		}
		#endregion

		#region rope3
		if (GameObject.Find("scissors").transform.position.x >= -0.34253818
		    && GameObject.Find("scissors").transform.position.x <= 0.75746182) 
		{
			if (GameObject.Find("scissors").transform.position.y > -2.463344 
			    && GameObject.Find("scissors").transform.position.y < -1.863344 
			    && !isrope3) 
			{
				GameObject.Find("scissors").GetComponent<tk2dSpriteAnimator>().Play();
				isrope3 = true;

				GameObject.Find ("sound_knife").audio.Play ();

				iTween.RotateTo(GameObject.Find("rope3a"), iTween.Hash("z", -38, "time", 0.1f));
				iTween.RotateTo(GameObject.Find("rope3b"), iTween.Hash("z", 38, "time", 0.1f, "oncomplete", "onRope3", "oncompletetarget", this.gameObject));				
			}
		}
		#endregion

		#region rope4
		if (GameObject.Find("scissors").transform.position.x >= -0.32617861
		    && GameObject.Find("scissors").transform.position.x <= 0.77382139) 
		{
			if (GameObject.Find("scissors").transform.position.y > -1.1706642 
			    && GameObject.Find("scissors").transform.position.y < -0.5706642 
			    && !isrope4) 
			{
				GameObject.Find("scissors").GetComponent<tk2dSpriteAnimator>().Play();
				isrope4 = true;
				
				GameObject.Find ("sound_knife").audio.Play ();
				
				iTween.RotateTo(GameObject.Find("rope4a"), iTween.Hash("z", -38, "time", 0.1f));
				iTween.RotateTo(GameObject.Find("rope4b"), iTween.Hash("z", 38, "time", 0.1f, "oncomplete", "onRope4", "oncompletetarget", this.gameObject));				
			}
		}
		#endregion
	}

	/// <summary>
	/// Handler for btn_scissor's message. It shows the rope pointer and slides the scissors in. It
	/// then disables the button by removing its pulse tween and tk2dButton and dimming it to 0.7
	/// alpha, the same pattern tweezer(), ice() and needle() use.
	/// </summary>
	void scissor()
	{		
		GameManager.Instance.pointer_rope.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.pointer_rope, 0.5f, 1.1f, 1.1f, 1.1f);
		
		iTween.MoveTo(GameObject.Find("scissors"), iTween.Hash("x", -1.487794f, "easeType", iTween.EaseType.linear, "time", 1f));
		Destroy(GameObject.Find("btn_scissor").GetComponent<iTween>());
		Destroy(GameObject.Find("btn_scissor").GetComponent<tk2dButton>()); 	
		GameObject.Find("btn_scissor").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.7f);
	}

	/// <summary>
	/// Called by iTween when rope1b finishes rotating. Both halves drop off screen, FlagRope hides
	/// the rope pointer, and AllRope checks whether this was the last rope.
	/// </summary>
	void onRope1()
	{
		iTween.MoveTo(GameObject.Find("rope1a"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.easeInCirc, "time", 1f, "speed", 1f));
		iTween.MoveTo(GameObject.Find("rope1b"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.easeInCirc, "time", 0.1f, "speed", 1f));
		FlagRope();
		AllRope();
	}
	
	void onRope2()
	{
		iTween.MoveTo(GameObject.Find("rope2a"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.easeInCirc, "time", 1f, "speed", 1f));
		iTween.MoveTo(GameObject.Find("rope2b"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.easeInCirc, "time", 0.1f, "speed", 1f));
		iTween.MoveTo(GameObject.Find("rope2c"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.easeInCirc, "time", 0.1f, "speed", 1f));
		iTween.MoveTo(GameObject.Find("rope2d"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.easeInCirc, "time", 0.1f, "speed", 1f));
		FlagRope();
		AllRope();
	}
	
	void onRope3()
	{
		iTween.MoveTo(GameObject.Find("rope3a"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.easeInCirc, "time", 1f, "speed", 1f));
		iTween.MoveTo(GameObject.Find("rope3b"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.easeInCirc, "time", 0.1f, "speed", 1f));
		FlagRope();
		AllRope();
	}
	
	void onRope4()
	{
		iTween.MoveTo(GameObject.Find("rope4a"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.easeInCirc, "time", 1f, "speed", 1f));
		iTween.MoveTo(GameObject.Find("rope4b"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.easeInCirc, "time", 0.1f, "speed", 1f));
		FlagRope();
		AllRope();
	}

	/// <summary>
	/// Unlocks sword1 once all four rope flags are set. The null check on the sword's tk2dButton
	/// stops a second button being added if another onRope callback also finds all four flags true.
	/// isallrope hands the remaining work to Update.
	/// </summary>
	void AllRope()
	{
		if (isrope1 && isrope2 && isrope3 && isrope4 && GameObject.Find("sword1").GetComponent<tk2dButton>() == null)
		{
			isallrope = true;
			GameObject.Find("sword1").AddComponent<tk2dButton>();
			GameObject.Find("sword1").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
			GameObject.Find("sword1").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
			GameObject.Find("sword1").GetComponent<tk2dButton>().messageNameTU = "sword1";

			playSparkles();
		}  
	}

	/// <summary>
	/// Hides the rope pointer after any single cut. Later calls simply set it inactive again.
	/// </summary>
	void FlagRope()
	{
		if(isrope1 || isrope2 || isrope3 || isrope4)
		{
			GameManager.Instance.pointer_rope.SetActive(false);
		}
	}

	/// <summary>
	/// Handler for the sword1 button added in AllRope. It hides pointer_sword1, drops the sword off
	/// screen and slides cut1 in to x 0.
	/// </summary>
	void sword1()
	{
		GameObject.Find("sound_ouch").audio.Play();

		GameManager.Instance.pointer_sword1.SetActive(false);

		iTween.MoveTo(GameObject.Find("sword1"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.easeInCirc , "time", 0.5f));
		iTween.MoveTo(GameObject.Find("cut1"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeInCirc , "time", 0.5f));
	}

	/// <summary>
	/// Handler for the sword2 button that OnAnimationCut1Complete adds. It mirrors sword1() for
	/// cut2.
	/// </summary>
	void sword2()
	{
		GameObject.Find("sound_ouch").audio.Play();

		GameManager.Instance.pointer_sword2.SetActive(false);


		iTween.MoveTo(GameObject.Find("sword2"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.easeInCirc , "time", 0.5f));
		iTween.MoveTo(GameObject.Find("cut2"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeInCirc , "time", 0.5f));
	}

	/// <summary>
	/// Runs when the zoomed_cut1 animation ends; Update registers it in the needle1 zone. It hides
	/// sword_cut1, slides cut1 away, and unlocks sword2 with its pointer and a new tk2dButton.
	/// </summary>
	void OnAnimationCut1Complete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		playSparkles();
		GameObject.Find("sword_cut1").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		iTween.MoveTo(GameObject.Find("cut1"), iTween.Hash("x", -8.23f, "easeType", iTween.EaseType.easeInCirc , "time", 0.5f));

		GameManager.Instance.pointer_sword2.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.pointer_sword2, 0.5f, 1.1f, 1.1f, 1.1f);

		GameObject.Find("sword2").AddComponent<tk2dButton>();
		GameObject.Find("sword2").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
		GameObject.Find("sword2").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
		GameObject.Find("sword2").GetComponent<tk2dButton>().messageNameTU = "sword2";
	}

	/// <summary>
	/// Same as the cut 1 handler for cut 2, except that it unlocks btn_tweezer, whose message name
	/// "tweezer" matches tweezer() below.
	/// </summary>
	void OnAnimationCut2Complete(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2)
	{
		playSparkles();
		GameObject.Find("sword_cut2").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		iTween.MoveTo(GameObject.Find("cut2"), iTween.Hash("x", -8.23f, "easeType", iTween.EaseType.easeInCirc , "time", 0.5f));

		GameObject.Find("btn_tweezer").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

		Utils.ZoomInOutModifier(GameObject.Find("btn_tweezer"), 0.5f, 1.1f, 1.1f, 1.1f);
		GameObject.Find("btn_tweezer").AddComponent<tk2dButton>();
		GameObject.Find("btn_tweezer").GetComponent<tk2dButton>().viewCamera = GameObject.Find("tk2dCamera").camera;
		GameObject.Find("btn_tweezer").GetComponent<tk2dButton>().targetObject = GameObject.Find("FinalSceneObject");
		GameObject.Find("btn_tweezer").GetComponent<tk2dButton>().messageNameTU = "tweezer";
	}

	/// <summary>
	/// Moves the tweezer to x -1.49 and shows pointer_bullet2, making bullet 2 the first tweezer
	/// target.
	/// </summary>
	void tweezer()
	{
		GameManager.Instance.pointer_bullet2.SetActive(true);
		Utils.ZoomInOutModifier(GameManager.Instance.pointer_bullet2, 0.5f, 1.1f, 1.1f, 1.1f);

		iTween.MoveTo(GameObject.Find("tweezer"), iTween.Hash("x", -1.487794f, "easeType", iTween.EaseType.linear, "time", 1f));
		Destroy(GameObject.Find("btn_tweezer").GetComponent<iTween>());
		Destroy(GameObject.Find("btn_tweezer").GetComponent<tk2dButton>()); 
		GameObject.Find("btn_tweezer").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.7f);
	}

	/// <summary>
	/// iTween oncomplete after bullet 2 drops. The tweezer loses DragSpa and is placed at (3.57,
	/// 2.56); assigning a Vector2 to position sets z to 0. wound2 slides in for the cream 2 step.
	/// </summary>
	void onbullet2()
	{
		GameManager.Instance.pointer_bullet2.SetActive(false);

		Destroy(GameObject.Find("tweezer").GetComponent<DragSpa>());
		GameObject.Find("tweezer").transform.position = new Vector2(3.56839f, 2.56454f); 
		
		iTween.MoveTo(GameObject.Find("wound2"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeInCirc, "time", 0.5f));
	}


	/// <summary>
	/// After bullet 1, the tweezer drops off screen and wound1 slides in for the cream 1 step.
	/// </summary>
	void onbullet1()
	{
		GameManager.Instance.pointer_bullet1.SetActive(false);

		Destroy(GameObject.Find("tweezer").GetComponent<DragSpa>());
		
		iTween.MoveTo(GameObject.Find("tweezer"), iTween.Hash("y", -8.23f, "easeType", iTween.EaseType.easeInCirc, "time", 0.5f));
		iTween.MoveTo(GameObject.Find("wound1"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeInCirc, "time", 0.5f));
	}

	/// <summary>
	/// Handler for btn_ice, which is unlocked at the end of cream 1. It slides the eye in for the
	/// icecube step.
	/// </summary>
	void ice()
	{
		iTween.MoveTo(GameObject.Find("eye"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.linear, "time", 1f));
		Destroy(GameObject.Find("btn_ice").GetComponent<iTween>());
		Destroy(GameObject.Find("btn_ice").GetComponent<tk2dButton>()); 
		GameObject.Find("btn_ice").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.7f);
	}

	/// <summary>
	/// Handler for btn_needle. It slides the drip in, and its oncomplete chains to
	/// onCompletedripmovement.
	/// </summary>
	void needle()
	{
		iTween.MoveTo(GameObject.Find("drip"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeInOutCubic, "time", 1f, "oncomplete", "onCompletedripmovement", "oncompletetarget", this.gameObject)); 

		Destroy(GameObject.Find("btn_needle").GetComponent<iTween>());
		Destroy(GameObject.Find("btn_needle").GetComponent<tk2dButton>()); 
		GameObject.Find("btn_needle").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.7f);
	}

	/// <summary>
	/// Lowers the blood bottle to y -5 over 15 s. The cotton does not become draggable until this
	/// tween ends and onCompletedrip runs.
	/// </summary>
	void onCompletedripmovement()
	{
		iTween.MoveTo(GameObject.Find("blood_bottle"), iTween.Hash("y",-5f,"easeType", iTween.EaseType.easeInOutCubic, "time",15f, "oncomplete", "onCompletedrip", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// Drops the red drip, then pulses the cotton and makes it draggable. Update removes that pulse
	/// on first contact.
	/// </summary>
	void onCompletedrip()
	{
		iTween.MoveTo(GameObject.Find("red_drip"), iTween.Hash("y",-7.38f,"easeType", iTween.EaseType.linear, "time",1f));
		Utils.ZoomInOutModifier(GameObject.Find("cotton"), 0.5f, 1.1f, 1.1f, 1.1f);
		GameObject.Find("cotton").AddComponent<DragSpa>();	
	}

	/// <summary>
	/// Shared success effect: a sound plus the magnifier particle system, with sortingOrder set to
	/// 100 so it renders in front of lower-ordered sprites.
	/// </summary>
	void playSparkles()
	{
        GameObject.Find("sound_sparkles").audio.Play();
		GameObject.Find("sparkles_magnafier").GetComponent<ParticleSystem>();
		GameObject.Find("sparkles_magnafier").renderer.sortingOrder = 100;
		GameObject.Find("sparkles_magnafier").GetComponent<ParticleSystem>().Play();
	}

	/// <summary>
	/// Final step. Stores play_count as one less than its saved value; with the default of 0, a
	/// first run stores -1.
	/// </summary>
	void next()
	{
        int count = PlayerPrefs.GetInt("play_count", 0);
        PlayerPrefs.SetInt("play_count", count - 1);

		playfinalSparkles();
		GameObject.Find("btnpress").audio.Play();

		// Plays the final sparkles, slides the frame in and drops the button groups to y -8. The
		// "move" tween's oncomplete then calls OnfinalComplete.
		iTween.MoveTo(GameObject.Find("frame"), iTween.Hash("x", 0.43f, "speed", 8f, "time", 0.5f));

		// fb_share shows the raw fb_dialog value. Any value above 0 slides fb_dialog in and moves
		// fb_btns to x -6; otherwise fb_btns goes to x -2.88, the same spot cross() uses.
		GameObject.Find("fb_share").GetComponent<tk2dTextMesh>().text = "" + PlayerPrefs.GetInt("fb_dialog", 0);
		if (PlayerPrefs.GetInt("fb_dialog", 0) == 1) {
			GameObject.Find("s").GetComponent<tk2dTextMesh>().text = "";
		}
	
    	GameObject.Find("blood_bottle").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
	
		iTween.MoveTo(GameObject.Find("move"), iTween.Hash("y", -8f, "time", 0.1f, "easeType", iTween.EaseType.easeInOutCubic, "oncomplete", "OnfinalComplete", "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("all_btns"), iTween.Hash("y", -8f, "time", 0.5f, "easeType", iTween.EaseType.easeInOutCubic));
		iTween.MoveTo(GameObject.Find("btns"), iTween.Hash("y", -8f, "time", 0.5f, "easeType", iTween.EaseType.easeInOutCubic));

		if (PlayerPrefs.GetInt("fb_dialog", 0) > 0) {
			iTween.MoveTo(GameObject.Find("fb_btns"), iTween.Hash("x", -6, "speed", 5f));
			iTween.MoveTo(GameObject.Find("fb_dialog"), iTween.Hash("x", 0.02f, "speed", 5.5f, "time", 0.5f));
		} else {
			iTween.MoveTo(GameObject.Find("fb_btns"), iTween.Hash("x", -2.88, "speed", 5f));
		}

        AdsHandler.Instance.LogScreenGoogleAnalytic("Final Scene");
	}

	/// <summary>
	/// Closes the share dialog by moving it to x -8.94 and returning fb_btns to x -2.88.
	/// </summary>
	void cross()
	{		
		GameObject.Find("btnpress").audio.Play();

		iTween.MoveTo(GameObject.Find("fb_btns"), iTween.Hash("x", -2.88, "speed", 5f));
		iTween.MoveTo(GameObject.Find("fb_dialog"), iTween.Hash ("x", -8.94f, "speed", 5.5f, "time", 0.5f)); 
	}

	/// <summary>
	/// Coroutine flash: plays the camera sound and shows the white sprite fully opaque for 0.5 s.
	/// It hides the sprite again before calling CaptureButtonUp.
	/// </summary>
	IEnumerator White()
	{	
		GameObject.Find("camera").audio.Play();

		GameObject.Find("white").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("white").transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		FSCMainScript.Instance.CaptureButtonUp();
	}

	/// <summary>
	/// Reached through the oncomplete of the "move" tween in next().
	/// </summary>
	void OnfinalComplete()
	{		
        AdsController.ShowChartboostManually();
	}

	/// <summary>
	/// Re-enables the btns group cached on GameManager in Start, since GameObject.Find cannot
	/// locate it once inactive.
	/// </summary>
	void OndialogComplete()
	{
		GameManager.Instance.btns.SetActive(true);
	}

	/// <summary>
	/// Reloads this scene by build index, so every field is reset through Start.
	/// </summary>
	void restore()
	{
		GameObject.Find("btnpress").audio.Play();
		Application.LoadLevel((int)Scenes.Character1);		
	}

	/// <summary>
	/// Destroys the in_game_sound object, then loads character selection.
	/// </summary>
	void home()
	{
		GameObject.Find("btnpress").audio.Play();
		Destroy(GameObject.Find("in_game_sound"));
		Application.LoadLevel((int)Scenes.CharacterSelection);
	}

	/// <summary>
	/// Same pattern as playSparkles, applied to the three final particle systems sp1 to sp3.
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
}
