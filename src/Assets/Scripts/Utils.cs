/*
 * Collects static helpers shared by the game scripts. It scales coordinates laid out for a 480 by
 * 800 reference screen to the real screen, checks the back key, runs a looping iTween pulse, tints
 * tk2d sprites from a palette, and clears the lock flags LockInApps writes on first run. The
 * methods keep no state of their own; the unlock methods change only saved PlayerPrefs values,
 * which take effect wherever those keys are read.
 */
using UnityEngine;

public class Utils
{

	/// <summary>
	/// Maps an x given on a 480-pixel-wide layout to the current screen width. The times 100 and
	/// divide by 100 cancel out, so on a 1080-wide screen 240 becomes 540.
	/// </summary>
	public static float getX(float valX)
	{

		float val = valX / 480 * 100;
		return val / 100 * Screen.width;
	}

	/// <summary>
	/// Same as getX for y against an 800-pixel-high layout; on a 1920-high screen, 400 becomes 960.
	/// </summary>
	public static float getY(float valY)
	{

		float val = valY / 800 * 100;
		return val / 100 * Screen.height;
	}

	/// <summary>
	/// True only on the frame Escape goes down, which on Android is also raised by the back button.
	/// Unlike the other helpers, this one needs a Utils instance.
	/// </summary>
	public  bool isBackKeyPressed ()
	{

		if(Input.GetKeyDown(KeyCode.Escape)){
					
			return true ;			
		}
		return false ;
	}
	/// <summary>
	/// Gives the same result as getX; the explicit float literals make no difference because valX
	/// is already a float.
	/// </summary>
	public static float percX (float valX)
	{
		float val = valX / 480f * 100f;
		return val / 100f * Screen.width;
	}
	public static float percY (float valY)
	{
		float val = valY / 800f * 100f;		
		return val / 100f * Screen.height;
	}

	/// <summary>
	/// Tweens the object's scale to the given x, y and z over pTime seconds and then back again,
	/// repeating without end because of the pingPong loop type.
	/// </summary>
	public static void ZoomInOutModifier ( GameObject pGameObject , float pTime , float pScaleValueX  , float pScaleValueY , float pScaleValueZ )
	{		
		iTween.ScaleTo(pGameObject,iTween.Hash("x",pScaleValueX, "y",pScaleValueY,"z",pScaleValueZ,"time",pTime,"loopType", iTween.LoopType.pingPong));
	}
	
	/// <summary>
	/// Looks up one of 15 fixed colors by number. A value of 0, or any number outside 1 to 15,
	/// leaves the sprite's current color unchanged.
	/// </summary>
	public static void setSpriteColor(tk2dSprite sprite, int colorNum){
	
		if (colorNum==0)
		{
		}
		else if (colorNum==1)
		{
			changeSpriteColor(sprite, 253f, 192f, 177f);
		}
		else if (colorNum==2)
		{
			changeSpriteColor(sprite, 237f, 42f, 122f);
		}
		else if (colorNum==3)
		{
			changeSpriteColor(sprite, 250f, 175f, 64f);
		}
		else if (colorNum==4)
		{
			changeSpriteColor(sprite, 0f,147f, 68f);
		}
		else if(colorNum==5)
		{
			changeSpriteColor(sprite, 194f, 181f, 155f);
		}
		else if (colorNum==6)
		{
			changeSpriteColor(sprite, 158f, 31f, 98f);
		}
		else if (colorNum == 7)
		{
			changeSpriteColor(sprite, 95f, 57f, 19f);
		}
		else if (colorNum == 8)
		{
			changeSpriteColor(sprite, 37f, 33f, 97f);
		}
		else if (colorNum == 9)
		{
			changeSpriteColor(sprite, 34f, 31f, 31f);
		}
		else if (colorNum == 10)
		{
			changeSpriteColor(sprite, 57f, 181f, 73f);
		}
		else if (colorNum == 11)
		{
			changeSpriteColor(sprite, 240f, 90f, 41f);
		}
		else if (colorNum == 12)
		{
			changeSpriteColor(sprite, 248f, 161f, 193f);
		}
		else if (colorNum == 13)
		{
			changeSpriteColor(sprite, 216f, 7f, 7f);
		}
		else if (colorNum == 14)
		{
			changeSpriteColor(sprite, 0f, 154f, 170f);
		}
		else if (colorNum == 15)
		{
			changeSpriteColor(sprite, 244f, 232f, 3f);
		}		
		
	}
	
	/// <summary>
	/// Takes channels on a 0 to 255 scale and divides each by 255 to get Unity's 0 to 1 Color, with
	/// alpha left at 1. For example, 237, 42, 122 becomes about 0.93, 0.16, 0.48.
	/// </summary>
	public static void changeSpriteColor(tk2dSprite sprite, float rValue, float gValue, float bValue)
	{				
		float rColor=rValue/255;
		float gColor=gValue/255;
		float bColor=bValue/255;
		Color newColor = new Color(rColor,gColor,bColor);
		sprite.color = newColor;
	}
	
	/// <summary>
	/// Clears the lock on backgrounds 7, 8 and 9, the only ones LockInApps locks.
	/// </summary>
	public static void unlockBg(){
		PlayerPrefsX.SetBool("BG_7_LOCKED",false);
		PlayerPrefsX.SetBool("BG_8_LOCKED",false);
		PlayerPrefsX.SetBool("BG_9_LOCKED",false);
	}
	
	/// <summary>
	/// Clears the eight tie locks LockInApps sets, using the GTIE_7_LOCKED key for item 7 as that
	/// script does.
	/// </summary>
	public static void unlockTie(){
		
		PlayerPrefsX.SetBool("TIE_3_LOCKED",false);
		PlayerPrefsX.SetBool("TIE_4_LOCKED",false);
		PlayerPrefsX.SetBool("TIE_6_LOCKED",false);
		PlayerPrefsX.SetBool("GTIE_7_LOCKED",false);
		PlayerPrefsX.SetBool("TIE_9_LOCKED",false);
		PlayerPrefsX.SetBool("TIE_10_LOCKED",false);
		PlayerPrefsX.SetBool("TIE_14_LOCKED",false);
		PlayerPrefsX.SetBool("TIE_15_LOCKED",false);
	}
	
	
	public static void unlockNailcolor(){
		PlayerPrefsX.SetBool("NAILCOLOR_3_LOCKED",false);
		PlayerPrefsX.SetBool("NAILCOLOR_4_LOCKED",false);
		PlayerPrefsX.SetBool("NAILCOLOR_6_LOCKED",false);
		PlayerPrefsX.SetBool("NAILCOLOR_7_LOCKED",false);
		PlayerPrefsX.SetBool("NAILCOLOR_9_LOCKED",false);
		PlayerPrefsX.SetBool("NAILCOLOR_10_LOCKED",false);
		PlayerPrefsX.SetBool("NAILCOLOR_14_LOCKED",false);
		
		PlayerPrefsX.SetBool("NAILCOLOR_15_LOCKED",false);
	}
	
	public static void unlockWing(){
		PlayerPrefsX.SetBool("WING_3_LOCKED",false);
		PlayerPrefsX.SetBool("WING_4_LOCKED",false);
		PlayerPrefsX.SetBool("WING_6_LOCKED",false);
		PlayerPrefsX.SetBool("WING_7_LOCKED",false);
		PlayerPrefsX.SetBool("WING_9_LOCKED",false);
		PlayerPrefsX.SetBool("WING_10_LOCKED",false);
		PlayerPrefsX.SetBool("WING_14_LOCKED",false);
		PlayerPrefsX.SetBool("WING_15_LOCKED",false);
	}
	
	public static void unlockHat(){
		PlayerPrefsX.SetBool("HAT_3_LOCKED",false);
		PlayerPrefsX.SetBool("HAT_4_LOCKED",false);
		PlayerPrefsX.SetBool("HAT_6_LOCKED",false);
		PlayerPrefsX.SetBool("HAT_7_LOCKED",false);
		PlayerPrefsX.SetBool("HAT_9_LOCKED",false);
		PlayerPrefsX.SetBool("HAT_10_LOCKED",false);
		PlayerPrefsX.SetBool("HAT_14_LOCKED",false);
		PlayerPrefsX.SetBool("HAT_15_LOCKED",false);
	}
	
	public static void unlockRing(){
		PlayerPrefsX.SetBool("RING_3_LOCKED",false);
		PlayerPrefsX.SetBool("RING_4_LOCKED",false);
		PlayerPrefsX.SetBool("RING_6_LOCKED",false);
		PlayerPrefsX.SetBool("RING_7_LOCKED",false);
		PlayerPrefsX.SetBool("RING_9_LOCKED",false);
		PlayerPrefsX.SetBool("RING_10_LOCKED",false);
		PlayerPrefsX.SetBool("RING_14_LOCKED",false);
		PlayerPrefsX.SetBool("RING_15_LOCKED",false);
	}
	
	public static void unlockGlasses(){
		PlayerPrefsX.SetBool("GLASSES_3_LOCKED",false);
		PlayerPrefsX.SetBool("GLASSES_4_LOCKED",false);
		PlayerPrefsX.SetBool("GLASSES_6_LOCKED",false);
		PlayerPrefsX.SetBool("GLASSES_7_LOCKED",false);
		PlayerPrefsX.SetBool("GLASSES_9_LOCKED",false);
		PlayerPrefsX.SetBool("GLASSES_10_LOCKED",false);
		PlayerPrefsX.SetBool("GLASSES_14_LOCKED",false);
		PlayerPrefsX.SetBool("GLASSES_15_LOCKED",false);
	}
	
	public static void unlockBracelet(){
		PlayerPrefsX.SetBool("BRACELET_3_LOCKED",false);
		PlayerPrefsX.SetBool("BRACELET_4_LOCKED",false);
		PlayerPrefsX.SetBool("BRACELET_6_LOCKED",false);
		PlayerPrefsX.SetBool("BRACELET_7_LOCKED",false);
		PlayerPrefsX.SetBool("BRACELET_9_LOCKED",false);
		PlayerPrefsX.SetBool("BRACELET_10_LOCKED",false);
		PlayerPrefsX.SetBool("BRACELET_14_LOCKED",false);
		PlayerPrefsX.SetBool("BRACELET_15_LOCKED",false);
	}
	public static void unlockStick(){
		PlayerPrefsX.SetBool("STICK_3_LOCKED",false);
		PlayerPrefsX.SetBool("STICK_4_LOCKED",false);
		PlayerPrefsX.SetBool("STICK_6_LOCKED",false);
		PlayerPrefsX.SetBool("STICK_7_LOCKED",false);
		PlayerPrefsX.SetBool("STICK_9_LOCKED",false);
		PlayerPrefsX.SetBool("STICK_10_LOCKED",false);
		PlayerPrefsX.SetBool("STICK_14_LOCKED",false);
		PlayerPrefsX.SetBool("STICK_15_LOCKED",false);
	}
	
	/// <summary>
	/// Calls seven of the unlock methods. unlockBg and unlockStick are left out, so backgrounds and
	/// stickers stay as they were, and boy hairstyles and girl shoes have no unlock method here at
	/// all.
	/// </summary>
	public static void unlockAll(){
		unlockTie();
		unlockHat();
		unlockGlasses();
		unlockBracelet();
		unlockNailcolor();
		unlockRing();
		unlockWing();
	}
}
