/*
 * Seeds the saved lock state for every shop item the first time the game runs on a device, writing
 * one PlayerPrefs boolean per item where true marks the item as locked. The isFirstTime flag makes
 * this happen only once: later starts skip the whole block, so locks cleared later through the
 * Utils unlock methods are not set again. Most categories share one pattern over 15 items, with
 * the exceptions noted below.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		// GetBool returns the given default of false when the key has never been saved, so only a
		// device with no isFirstTime entry enters this block.
		if(!PlayerPrefsX.GetBool("isFirstTime",false))
		{
			// Once this is true, the check above fails on every later start, so the defaults below
			// are written only once per device. Deleting the isFirstTime key is what makes them
			// apply again.
			PlayerPrefsX.SetBool("isFirstTime",true);
			
			//Freeze Characters
			PlayerPrefsX.SetBool("isFirstTimeCharUnlocked",false);
			
			//Freeze Stickers
			
			PlayerPrefsX.SetBool("STICK_1_LOCKED",false);
			PlayerPrefsX.SetBool("STICK_2_LOCKED",false);
			PlayerPrefsX.SetBool("STICK_3_LOCKED",true);
			PlayerPrefsX.SetBool("STICK_4_LOCKED",true);
			PlayerPrefsX.SetBool("STICK_5_LOCKED",false);
			PlayerPrefsX.SetBool("STICK_6_LOCKED",true);
			PlayerPrefsX.SetBool("STICK_7_LOCKED",true);
			PlayerPrefsX.SetBool("STICK_8_LOCKED",false);
			PlayerPrefsX.SetBool("STICK_9_LOCKED",true);
			PlayerPrefsX.SetBool("STICK_10_LOCKED",true);
			PlayerPrefsX.SetBool("STICK_11_LOCKED",false);
			PlayerPrefsX.SetBool("STICK_12_LOCKED",false);
			PlayerPrefsX.SetBool("STICK_13_LOCKED",false);
			PlayerPrefsX.SetBool("STICK_14_LOCKED",true);
			PlayerPrefsX.SetBool("STICK_15_LOCKED",true);
			
			// Bracelets use the same open and locked numbers as stickers, and the locked numbers
			// are exactly the ones unlockBracelet clears.
			PlayerPrefsX.SetBool("BRACELET_1_LOCKED",false);
			PlayerPrefsX.SetBool("BRACELET_2_LOCKED",false);
			PlayerPrefsX.SetBool("BRACELET_3_LOCKED",true);
			PlayerPrefsX.SetBool("BRACELET_4_LOCKED",true);
			PlayerPrefsX.SetBool("BRACELET_5_LOCKED",false);
			PlayerPrefsX.SetBool("BRACELET_6_LOCKED",true);
			PlayerPrefsX.SetBool("BRACELET_7_LOCKED",true);
			PlayerPrefsX.SetBool("BRACELET_8_LOCKED",false);
			PlayerPrefsX.SetBool("BRACELET_9_LOCKED",true);
			PlayerPrefsX.SetBool("BRACELET_10_LOCKED",true);
			PlayerPrefsX.SetBool("BRACELET_11_LOCKED",false);
			PlayerPrefsX.SetBool("BRACELET_12_LOCKED",false);
			PlayerPrefsX.SetBool("BRACELET_13_LOCKED",false);
			PlayerPrefsX.SetBool("BRACELET_14_LOCKED",true);
			PlayerPrefsX.SetBool("BRACELET_15_LOCKED",true);
			
			
			// Rings repeat the pattern; unlockRing clears exactly the eight locked ones.
			PlayerPrefsX.SetBool("RING_1_LOCKED",false);
			PlayerPrefsX.SetBool("RING_2_LOCKED",false);
			PlayerPrefsX.SetBool("RING_3_LOCKED",true);
			PlayerPrefsX.SetBool("RING_4_LOCKED",true);
			PlayerPrefsX.SetBool("RING_5_LOCKED",false);
			PlayerPrefsX.SetBool("RING_6_LOCKED",true);
			PlayerPrefsX.SetBool("RING_7_LOCKED",true);
			PlayerPrefsX.SetBool("RING_8_LOCKED",false);
			PlayerPrefsX.SetBool("RING_9_LOCKED",true);
			PlayerPrefsX.SetBool("RING_10_LOCKED",true);
			PlayerPrefsX.SetBool("RING_11_LOCKED",false);
			PlayerPrefsX.SetBool("RING_12_LOCKED",false);
			PlayerPrefsX.SetBool("RING_13_LOCKED",false);
			PlayerPrefsX.SetBool("RING_14_LOCKED",true);
			PlayerPrefsX.SetBool("RING_15_LOCKED",true);
			
			// Hats repeat the pattern, matched by unlockHat.
			PlayerPrefsX.SetBool("HAT_1_LOCKED",false);
			PlayerPrefsX.SetBool("HAT_2_LOCKED",false);
			PlayerPrefsX.SetBool("HAT_3_LOCKED",true);
			PlayerPrefsX.SetBool("HAT_4_LOCKED",true);
			PlayerPrefsX.SetBool("HAT_5_LOCKED",false);
			PlayerPrefsX.SetBool("HAT_6_LOCKED",true);
			PlayerPrefsX.SetBool("HAT_7_LOCKED",true);
			PlayerPrefsX.SetBool("HAT_8_LOCKED",false);
			PlayerPrefsX.SetBool("HAT_9_LOCKED",true);
			PlayerPrefsX.SetBool("HAT_10_LOCKED",true);
			PlayerPrefsX.SetBool("HAT_11_LOCKED",false);
			PlayerPrefsX.SetBool("HAT_12_LOCKED",false);
			PlayerPrefsX.SetBool("HAT_13_LOCKED",false);
			PlayerPrefsX.SetBool("HAT_14_LOCKED",true);
			PlayerPrefsX.SetBool("HAT_15_LOCKED",true);
			
			
			// Wings repeat the pattern, matched by unlockWing.
			PlayerPrefsX.SetBool("WING_1_LOCKED",false);
			PlayerPrefsX.SetBool("WING_2_LOCKED",false);
			PlayerPrefsX.SetBool("WING_3_LOCKED",true);
			PlayerPrefsX.SetBool("WING_4_LOCKED",true);
			PlayerPrefsX.SetBool("WING_5_LOCKED",false);
			PlayerPrefsX.SetBool("WING_6_LOCKED",true);
			PlayerPrefsX.SetBool("WING_7_LOCKED",true);
			PlayerPrefsX.SetBool("WING_8_LOCKED",false);
			PlayerPrefsX.SetBool("WING_9_LOCKED",true);
			PlayerPrefsX.SetBool("WING_10_LOCKED",true);
			PlayerPrefsX.SetBool("WING_11_LOCKED",false);
			PlayerPrefsX.SetBool("WING_12_LOCKED",false);
			PlayerPrefsX.SetBool("WING_13_LOCKED",false);
			PlayerPrefsX.SetBool("WING_14_LOCKED",true);
			PlayerPrefsX.SetBool("WING_15_LOCKED",true);
			
			
			// Nail colors repeat the pattern, matched by unlockNailcolor.
			PlayerPrefsX.SetBool("NAILCOLOR_1_LOCKED",false);
			PlayerPrefsX.SetBool("NAILCOLOR_2_LOCKED",false);
			PlayerPrefsX.SetBool("NAILCOLOR_3_LOCKED",true);
			PlayerPrefsX.SetBool("NAILCOLOR_4_LOCKED",true);
			PlayerPrefsX.SetBool("NAILCOLOR_5_LOCKED",false);
			PlayerPrefsX.SetBool("NAILCOLOR_6_LOCKED",true);
			PlayerPrefsX.SetBool("NAILCOLOR_7_LOCKED",true);
			PlayerPrefsX.SetBool("NAILCOLOR_8_LOCKED",false);
			PlayerPrefsX.SetBool("NAILCOLOR_9_LOCKED",true);
			PlayerPrefsX.SetBool("NAILCOLOR_10_LOCKED",true);
			PlayerPrefsX.SetBool("NAILCOLOR_11_LOCKED",false);
			PlayerPrefsX.SetBool("NAILCOLOR_12_LOCKED",false);
			PlayerPrefsX.SetBool("NAILCOLOR_13_LOCKED",false);
			PlayerPrefsX.SetBool("NAILCOLOR_14_LOCKED",true);
			PlayerPrefsX.SetBool("NAILCOLOR_15_LOCKED",true);
			
			PlayerPrefsX.SetBool("TIE_1_LOCKED",false);
			PlayerPrefsX.SetBool("TIE_2_LOCKED",false);
			PlayerPrefsX.SetBool("TIE_3_LOCKED",true);
			PlayerPrefsX.SetBool("TIE_4_LOCKED",true);
			PlayerPrefsX.SetBool("TIE_5_LOCKED",false);
			PlayerPrefsX.SetBool("TIE_6_LOCKED",true);
			// Item 7 is stored under the key GTIE_7_LOCKED, and unlockTie writes that same key, so
			// code that reads the tie's state must use this exact spelling.
			PlayerPrefsX.SetBool("GTIE_7_LOCKED",true);
			PlayerPrefsX.SetBool("TIE_8_LOCKED",false);
			PlayerPrefsX.SetBool("TIE_9_LOCKED",true);
			PlayerPrefsX.SetBool("TIE_10_LOCKED",true);
			PlayerPrefsX.SetBool("TIE_11_LOCKED",false);
			PlayerPrefsX.SetBool("TIE_12_LOCKED",false);
			PlayerPrefsX.SetBool("TIE_13_LOCKED",false);
			PlayerPrefsX.SetBool("TIE_14_LOCKED",true);
			PlayerPrefsX.SetBool("TIE_15_LOCKED",true);
			
			
			// Glasses repeat the pattern, matched by unlockGlasses.
			PlayerPrefsX.SetBool("GLASSES_1_LOCKED",false);
			PlayerPrefsX.SetBool("GLASSES_2_LOCKED",false);
			PlayerPrefsX.SetBool("GLASSES_3_LOCKED",true);
			PlayerPrefsX.SetBool("GLASSES_4_LOCKED",true);
			PlayerPrefsX.SetBool("GLASSES_5_LOCKED",false);
			PlayerPrefsX.SetBool("GLASSES_6_LOCKED",true);
			PlayerPrefsX.SetBool("GLASSES_7_LOCKED",true);
			PlayerPrefsX.SetBool("GLASSES_8_LOCKED",false);
			PlayerPrefsX.SetBool("GLASSES_9_LOCKED",true);
			PlayerPrefsX.SetBool("GLASSES_10_LOCKED",true);
			PlayerPrefsX.SetBool("GLASSES_11_LOCKED",false);
			PlayerPrefsX.SetBool("GLASSES_12_LOCKED",false);
			PlayerPrefsX.SetBool("GLASSES_13_LOCKED",false);
			PlayerPrefsX.SetBool("GLASSES_14_LOCKED",true);
			PlayerPrefsX.SetBool("GLASSES_15_LOCKED",true);
			
			
			// Boy hairstyles repeat the pattern, but no method in Utils clears their locks,
			// unlockAll included.
			PlayerPrefsX.SetBool("BOYHAIRSTYLE_1_LOCKED",false);
			PlayerPrefsX.SetBool("BOYHAIRSTYLE_2_LOCKED",false);
			PlayerPrefsX.SetBool("BOYHAIRSTYLE_3_LOCKED",true);
			PlayerPrefsX.SetBool("BOYHAIRSTYLE_4_LOCKED",true);
			PlayerPrefsX.SetBool("BOYHAIRSTYLE_5_LOCKED",false);
			PlayerPrefsX.SetBool("BOYHAIRSTYLE_6_LOCKED",true);
			PlayerPrefsX.SetBool("BOYHAIRSTYLE_7_LOCKED",true);
			PlayerPrefsX.SetBool("BOYHAIRSTYLE_8_LOCKED",false);
			PlayerPrefsX.SetBool("BOYHAIRSTYLE_9_LOCKED",true);
			PlayerPrefsX.SetBool("BOYHAIRSTYLE_10_LOCKED",true);
			PlayerPrefsX.SetBool("BOYHAIRSTYLE_11_LOCKED",false);
			PlayerPrefsX.SetBool("BOYHAIRSTYLE_12_LOCKED",false);
			PlayerPrefsX.SetBool("BOYHAIRSTYLE_13_LOCKED",false);
			PlayerPrefsX.SetBool("BOYHAIRSTYLE_14_LOCKED",true);
			PlayerPrefsX.SetBool("BOYHAIRSTYLE_15_LOCKED",true);
			
			// Girl shoes differ: only items 1, 2 and 5 start open, the other twelve start locked,
			// and Utils has no method that clears them.
			PlayerPrefsX.SetBool("GIRLSHOES_1_LOCKED",false);
			PlayerPrefsX.SetBool("GIRLSHOES_2_LOCKED",false);
			PlayerPrefsX.SetBool("GIRLSHOES_3_LOCKED",true);
			PlayerPrefsX.SetBool("GIRLSHOES_4_LOCKED",true);
			PlayerPrefsX.SetBool("GIRLSHOES_5_LOCKED",false);
			PlayerPrefsX.SetBool("GIRLSHOES_6_LOCKED",true);
			PlayerPrefsX.SetBool("GIRLSHOES_7_LOCKED",true);
			PlayerPrefsX.SetBool("GIRLSHOES_8_LOCKED",true);
			PlayerPrefsX.SetBool("GIRLSHOES_9_LOCKED",true);
			PlayerPrefsX.SetBool("GIRLSHOES_10_LOCKED",true);
			PlayerPrefsX.SetBool("GIRLSHOES_11_LOCKED",true);
			PlayerPrefsX.SetBool("GIRLSHOES_12_LOCKED",true);
			PlayerPrefsX.SetBool("GIRLSHOES_13_LOCKED",true);
			PlayerPrefsX.SetBool("GIRLSHOES_14_LOCKED",true);
			PlayerPrefsX.SetBool("GIRLSHOES_15_LOCKED",true);
			
			// Backgrounds 1 to 6 start open and 7 to 9 start locked. Only these nine keys are
			// written, and unlockBg clears exactly the three locked ones.
			PlayerPrefsX.SetBool ("BG_1_LOCKED", false);
			PlayerPrefsX.SetBool ("BG_7_LOCKED", true);
			PlayerPrefsX.SetBool ("BG_8_LOCKED", true);
			PlayerPrefsX.SetBool ("BG_9_LOCKED", true);
			PlayerPrefsX.SetBool("BG_2_LOCKED",false);
			PlayerPrefsX.SetBool("BG_3_LOCKED",false);
			PlayerPrefsX.SetBool("BG_4_LOCKED",false);
			PlayerPrefsX.SetBool("BG_5_LOCKED",false);
			PlayerPrefsX.SetBool("BG_6_LOCKED",false);
		}
	}
}
