/*
 * Holds string constants shared by the game's scripts: dialog item names, PlayerPrefs key names
 * for first-run state, popup counters and per-item lock state, store product IDs, and analytics
 * event names. Every member is a const, so callers read them through the type name and need no
 * instance or scene object, even though the class derives from MonoBehaviour. Most lock-state
 * groups pair a prefix constant with numbered keys spelled as that prefix, an index and "_LOCKED".
 */
using UnityEngine;

public class AppConstants : MonoBehaviour
{
	/// <summary>
	/// Lowercase item names. Six of these values (hat, wing, stick, glasses, ring, bracelet) also
	/// end the "dds_unlock_" store IDs below; "nailcolor" and "mask" do not.
	/// </summary>
	public const string DIALOG_ITEM_NAILCOLOR = "nailcolor";
	public const string DIALOG_ITEM_MASK = "mask";
	public const string DIALOG_ITEM_HAT = "hat";
	public const string DIALOG_ITEM_WING = "wing";
	/// <summary>
	/// Comparisons against this constant test the value "stick", which is the same word that ends
	/// STORE_UNLOCK_STICK.
	/// </summary>
	public const string DIALOG_ITEM_SANDAL = "stick";
	/// <summary>
	/// Holds "glasses", the same word that ends STORE_UNLOCK_GLASSES.
	/// </summary>
	public const string DIALOG_ITEM_NAILART = "glasses";
	public const string DIALOG_ITEM_RING = "ring";
	/// <summary>
	/// Holds "bracelet", the same word that ends STORE_UNLOCK_BRACELET.
	/// </summary>
	public const string DIALOG_ITEM_ANKLET = "bracelet";


	/// <summary>
	/// A const value is copied into every assembly that uses it, so changing it needs those callers
	/// rebuilt.
	/// </summary>
	public const string KEY = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
	
	/// <summary>
	/// These are PlayerPrefs key names, not flags; the state lives in the values stored under them.
	/// </summary>
	public const string IS_FIRST_CHAR_UNLOCKED = "isFirstTimeCharUnlocked";
	/// <summary>
	/// SplashScene reads this through PlayerPrefsX.GetBool with a default of false. While it reads
	/// false, every splash start resets FB_DIALOG and PLAY_COUNT to 3.
	/// </summary>
	public const string IS_FIRST_TIME = "isFirstTime";


	/// <summary>
	/// The \n puts the store link on its own line below the message.
	/// </summary>
	public const string FACEBOOK_TEXT = " Get the pirates recovered from the injuries with this exciting Pirate Doctor Game.  Download now for free and enjoy!\nhttps://play.google.com/store/apps/details?id=com.example.pirate.doctor";
	/// <summary>
	/// Counter key that SplashScene sets to 3 whenever IS_FIRST_TIME reads false.
	/// </summary>
	public const string FB_DIALOG = "fb_dialog";
	/// <summary>
	/// SplashScene reads this with a default of 0 and adds one on each start, so a fresh install
	/// stores 1 after its first launch.
	/// </summary>
	public const string RATING_DIALOG = "rating_dialog";
	/// <summary>
	/// Set to 3 alongside FB_DIALOG, under the same first-run check in SplashScene.
	/// </summary>
	public const string PLAY_COUNT = "play_count";
	
	/// <summary>
	/// Product IDs share the "dds_unlock_" prefix, followed by "all" or one item word, nine in
	/// total.
	/// </summary>
	public const string STORE_UNLOCK_ALL = "dds_unlock_all";
	public const string STORE_UNLOCK_BRACELET = "dds_unlock_bracelet";
	public const string STORE_UNLOCK_GLASSES = "dds_unlock_glasses";
	public const string STORE_UNLOCK_HAT = "dds_unlock_hat";
	public const string STORE_UNLOCK_STICK = "dds_unlock_stick";
	public const string STORE_UNLOCK_NAIL = "dds_unlock_nail";
	public const string STORE_UNLOCK_RING = "dds_unlock_ring";
	public const string STORE_UNLOCK_WING = "dds_unlock_wing";
	public const string STORE_UNLOCK_TIE = "dds_unlock_tie";
	
	
	// flurry//
	
	public const string FLURRY_STORE = "Store";
	/// <summary>
	/// Each analytics name here is "flurry_" plus the matching store ID; for example
	/// "dds_unlock_hat" becomes "flurry_dds_unlock_hat". Keep the two lists in step when adding a
	/// product.
	/// </summary>
	public const string FLURRY_STORE_UNLOCK_ALL = "flurry_dds_unlock_all";
	public const string FLURRY_STORE_UNLOCK_BRACELET = "flurry_dds_unlock_bracelet";
	public const string FLURRY_STORE_UNLOCK_GLASSES = "flurry_dds_unlock_glasses";
	public const string FLURRY_STORE_UNLOCK_HAT = "flurry_dds_unlock_hat";
	public const string FLURRY_STORE_UNLOCK_STICK = "flurry_dds_unlock_stick";
	public const string FLURRY_STORE_UNLOCK_NAIL = "flurry_dds_unlock_nail";
	public const string FLURRY_STORE_UNLOCK_RING = "flurry_dds_unlock_ring";
	public const string FLURRY_STORE_UNLOCK_WING = "flurry_dds_unlock_wing";
	public const string FLURRY_STORE_UNLOCK_TIE = "flurry_dds_unlock_tie";
	
	/// <summary>
	/// Plain-word event names without the prefix scheme used by the store events.
	/// </summary>
	public const string FLURRY_MOREFUN = "MoreFun";
	public const string FLURRY_CAPTURE = "Capture";
	public const string FLURRY_REPLAY = "Replay";
	
	/// <summary>
	/// The next event name contains spaces and capitals; C# string equality is case-sensitive, so
	/// reuse these constants rather than retyping the text.
	/// </summary>
	public const string FLURRY_FACEBOOK = "facebook";
	public const string FLURRY_FACEBOOK_PAGE_LIKE = "Zalvozo Page Like";
	
	/// <summary>
	/// All lowercase except "Reset", which starts with a capital.
	/// </summary>
	public const string FLURRY_HOME = "home";
	public const string FLURRY_PALLETE = "pallete";
	public const string FLURRY_RESET = "Reset";

	/// <summary>
	/// Background lock keys equal this prefix plus the index plus "_LOCKED"; for example "BG_" + 4
	/// + "_LOCKED" gives "BG_4_LOCKED". Backgrounds stop at 9, while the other groups run to 15.
	/// </summary>
	public const string CHECK_BG_UNLOCK_STATE = "BG_";
	/// <summary>
	/// Indices start at 1, so a zero-based loop must add one before building a key.
	/// </summary>
	public const string BG_1_LOCKED = "BG_1_LOCKED";
	public const string BG_2_LOCKED = "BG_2_LOCKED";
	public const string BG_3_LOCKED = "BG_3_LOCKED";
	public const string BG_4_LOCKED = "BG_4_LOCKED";
	public const string BG_5_LOCKED = "BG_5_LOCKED";
	public const string BG_6_LOCKED = "BG_6_LOCKED";
	public const string BG_7_LOCKED = "BG_7_LOCKED";
	public const string BG_8_LOCKED = "BG_8_LOCKED";
	public const string BG_9_LOCKED = "BG_9_LOCKED";
	
	/// <summary>
	/// Fifteen stick keys, each "STICK_" plus its number from 1 to 15 plus "_LOCKED".
	/// </summary>
	public const string CHECK_STICK_UNLOCK_STATE = "STICK_";
	public const string STICK_1_LOCKED = "STICK_1_LOCKED";
	public const string STICK_2_LOCKED = "STICK_2_LOCKED";
	public const string STICK_3_LOCKED = "STICK_3_LOCKED";
	public const string STICK_4_LOCKED = "STICK_4_LOCKED";
	public const string STICK_5_LOCKED = "STICK_5_LOCKED";
	public const string STICK_6_LOCKED = "STICK_6_LOCKED";
	public const string STICK_7_LOCKED = "STICK_7_LOCKED";
	public const string STICK_8_LOCKED = "STICK_8_LOCKED";
	public const string STICK_9_LOCKED = "STICK_9_LOCKED";
	/// <summary>
	/// Two-digit indices carry no zero padding: the tenth key is "STICK_10_LOCKED".
	/// </summary>
	public const string STICK_10_LOCKED = "STICK_10_LOCKED";
	public const string STICK_11_LOCKED = "STICK_11_LOCKED";
	public const string STICK_12_LOCKED = "STICK_12_LOCKED";
	public const string STICK_13_LOCKED = "STICK_13_LOCKED";
	public const string STICK_14_LOCKED = "STICK_14_LOCKED";
	public const string STICK_15_LOCKED = "STICK_15_LOCKED";
	
	
	/// <summary>
	/// Uppercase "BRACELET_" equals the lowercase item value "bracelet" only after a case change.
	/// </summary>
	public const string CHECK_BRACELET_UNLOCK_STATE = "BRACELET_";	
	public const string BRACELET_1_LOCKED = "BRACELET_1_LOCKED";
	public const string BRACELET_2_LOCKED = "BRACELET_2_LOCKED";
	public const string BRACELET_3_LOCKED = "BRACELET_3_LOCKED";
	public const string BRACELET_4_LOCKED = "BRACELET_4_LOCKED";
	public const string BRACELET_5_LOCKED = "BRACELET_5_LOCKED";
	public const string BRACELET_6_LOCKED = "BRACELET_6_LOCKED";
	public const string BRACELET_7_LOCKED = "BRACELET_7_LOCKED";
	public const string BRACELET_8_LOCKED = "BRACELET_8_LOCKED";
	public const string BRACELET_9_LOCKED = "BRACELET_9_LOCKED";
	public const string BRACELET_10_LOCKED = "BRACELET_10_LOCKED";
	public const string BRACELET_11_LOCKED = "BRACELET_11_LOCKED";
	public const string BRACELET_12_LOCKED = "BRACELET_12_LOCKED";
	public const string BRACELET_13_LOCKED = "BRACELET_13_LOCKED";
	public const string BRACELET_14_LOCKED = "BRACELET_14_LOCKED";
	public const string BRACELET_15_LOCKED = "BRACELET_15_LOCKED";
	
	
	/// <summary>
	/// Same prefix, index, "_LOCKED" scheme; index 12 gives "GLASSES_12_LOCKED".
	/// </summary>
	public const string CHECK_GLASSES_UNLOCK_STATE = "GLASSES_";
	public const string GLASSES_1_LOCKED = "GLASSES_1_LOCKED";
	public const string GLASSES_2_LOCKED = "GLASSES_2_LOCKED";
	public const string GLASSES_3_LOCKED = "GLASSES_3_LOCKED";
	public const string GLASSES_4_LOCKED = "GLASSES_4_LOCKED";
	public const string GLASSES_5_LOCKED = "GLASSES_5_LOCKED";
	public const string GLASSES_6_LOCKED = "GLASSES_6_LOCKED";
	public const string GLASSES_7_LOCKED = "GLASSES_7_LOCKED";
	public const string GLASSES_8_LOCKED = "GLASSES_8_LOCKED";
	public const string GLASSES_9_LOCKED = "GLASSES_9_LOCKED";
	public const string GLASSES_10_LOCKED = "GLASSES_10_LOCKED";
	public const string GLASSES_11_LOCKED = "GLASSES_11_LOCKED";
	public const string GLASSES_12_LOCKED = "GLASSES_12_LOCKED";
	public const string GLASSES_13_LOCKED = "GLASSES_13_LOCKED";
	public const string GLASSES_14_LOCKED = "GLASSES_14_LOCKED";
	public const string GLASSES_15_LOCKED = "GLASSES_15_LOCKED";
	
	/// <summary>
	/// Hat keys use the same scheme, with indices 1 to 15.
	/// </summary>
	public const string CHECK_HAT_UNLOCK_STATE = "HAT_";
	public const string HAT_1_LOCKED = "HAT_1_LOCKED";
	public const string HAT_2_LOCKED = "HAT_2_LOCKED";
	public const string HAT_3_LOCKED = "HAT_3_LOCKED";
	public const string HAT_4_LOCKED = "HAT_4_LOCKED";
	public const string HAT_5_LOCKED = "HAT_5_LOCKED";
	public const string HAT_6_LOCKED = "HAT_6_LOCKED";
	public const string HAT_7_LOCKED = "HAT_7_LOCKED";
	public const string HAT_8_LOCKED = "HAT_8_LOCKED";
	public const string HAT_9_LOCKED = "HAT_9_LOCKED";
	public const string HAT_10_LOCKED = "HAT_10_LOCKED";
	public const string HAT_11_LOCKED = "HAT_11_LOCKED";
	public const string HAT_12_LOCKED = "HAT_12_LOCKED";
	public const string HAT_13_LOCKED = "HAT_13_LOCKED";
	public const string HAT_14_LOCKED = "HAT_14_LOCKED";
	public const string HAT_15_LOCKED = "HAT_15_LOCKED";
	
	/// <summary>
	/// Wing keys use the same scheme, with indices 1 to 15.
	/// </summary>
	public const string CHECK_WING_UNLOCK_STATE = "WING_";
	public const string WING_1_LOCKED = "WING_1_LOCKED";
	public const string WING_2_LOCKED = "WING_2_LOCKED";
	public const string WING_3_LOCKED = "WING_3_LOCKED";
	public const string WING_4_LOCKED = "WING_4_LOCKED";
	public const string WING_5_LOCKED = "WING_5_LOCKED";
	public const string WING_6_LOCKED = "WING_6_LOCKED";
	public const string WING_7_LOCKED = "WING_7_LOCKED";
	public const string WING_8_LOCKED = "WING_8_LOCKED";
	public const string WING_9_LOCKED = "WING_9_LOCKED";
	public const string WING_10_LOCKED = "WING_10_LOCKED";
	public const string WING_11_LOCKED = "WING_11_LOCKED";
	public const string WING_12_LOCKED = "WING_12_LOCKED";
	public const string WING_13_LOCKED = "WING_13_LOCKED";
	public const string WING_14_LOCKED = "WING_14_LOCKED";
	public const string WING_15_LOCKED = "WING_15_LOCKED";
	
	/// <summary>
	/// Ring keys use the same scheme, with indices 1 to 15.
	/// </summary>
	public const string CHECK_RING_UNLOCK_STATE = "RING_";
	public const string RING_1_LOCKED = "RING_1_LOCKED";
	public const string RING_2_LOCKED = "RING_2_LOCKED";
	public const string RING_3_LOCKED = "RING_3_LOCKED";
	public const string RING_4_LOCKED = "RING_4_LOCKED";
	public const string RING_5_LOCKED = "RING_5_LOCKED";
	public const string RING_6_LOCKED = "RING_6_LOCKED";
	public const string RING_7_LOCKED = "RING_7_LOCKED";
	public const string RING_8_LOCKED = "RING_8_LOCKED";
	public const string RING_9_LOCKED = "RING_9_LOCKED";
	public const string RING_10_LOCKED = "RING_10_LOCKED";
	public const string RING_11_LOCKED = "RING_11_LOCKED";
	public const string RING_12_LOCKED = "RING_12_LOCKED";
	public const string RING_13_LOCKED = "RING_13_LOCKED";
	public const string RING_14_LOCKED = "RING_14_LOCKED";
	public const string RING_15_LOCKED = "RING_15_LOCKED";
	
	/// <summary>
	/// These keys use the word "NAILCOLOR", while the store ID for this item ends in "nail", so
	/// neither string can be produced from the other by changing case alone.
	/// </summary>
	public const string CHECK_NAILCOLOR_UNLOCK_STATE = "NAILCOLOR_";
	public const string NAILCOLOR_1_LOCKED = "NAILCOLOR_1_LOCKED";
	public const string NAILCOLOR_2_LOCKED = "NAILCOLOR_2_LOCKED";
	public const string NAILCOLOR_3_LOCKED = "NAILCOLOR_3_LOCKED";
	public const string NAILCOLOR_4_LOCKED = "NAILCOLOR_4_LOCKED";
	public const string NAILCOLOR_5_LOCKED = "NAILCOLOR_5_LOCKED";
	public const string NAILCOLOR_6_LOCKED = "NAILCOLOR_6_LOCKED";
	public const string NAILCOLOR_7_LOCKED = "NAILCOLOR_7_LOCKED";
	public const string NAILCOLOR_8_LOCKED = "NAILCOLOR_8_LOCKED";
	public const string NAILCOLOR_9_LOCKED = "NAILCOLOR_9_LOCKED";
	public const string NAILCOLOR_10_LOCKED = "NAILCOLOR_10_LOCKED";
	public const string NAILCOLOR_11_LOCKED = "NAILCOLOR_11_LOCKED";
	public const string NAILCOLOR_12_LOCKED = "NAILCOLOR_12_LOCKED";
	public const string NAILCOLOR_13_LOCKED = "NAILCOLOR_13_LOCKED";
	public const string NAILCOLOR_14_LOCKED = "NAILCOLOR_14_LOCKED";
	public const string NAILCOLOR_15_LOCKED = "NAILCOLOR_15_LOCKED";
	
	/// <summary>
	/// Tie lock prefix. The store list has "dds_unlock_tie" for this group, but no DIALOG_ITEM
	/// value names it.
	/// </summary>
	public const string CHECK_TIE_UNLOCK_STATE = "TIE_";
	public const string TIE_1_LOCKED = "TIE_1_LOCKED";
	public const string TIE_2_LOCKED = "TIE_2_LOCKED";
	public const string TIE_3_LOCKED = "TIE_3_LOCKED";
	public const string TIE_4_LOCKED = "TIE_4_LOCKED";
	public const string TIE_5_LOCKED = "TIE_5_LOCKED";
	public const string TIE_6_LOCKED = "TIE_6_LOCKED";
	public const string TIE_7_LOCKED = "GTIE_7_LOCKED";
	public const string TIE_8_LOCKED = "TIE_8_LOCKED";
	public const string TIE_9_LOCKED = "TIE_9_LOCKED";
	public const string TIE_10_LOCKED = "TIE_10_LOCKED";
	public const string TIE_11_LOCKED = "TIE_11_LOCKED";
	public const string TIE_12_LOCKED = "TIE_12_LOCKED";
	public const string TIE_13_LOCKED = "TIE_13_LOCKED";
	public const string TIE_14_LOCKED = "TIE_14_LOCKED";
	public const string TIE_15_LOCKED = "TIE_15_LOCKED";
	
	/// <summary>
	/// Neither the store IDs nor the dialog item values above mention this group or GIRLSHOES; only
	/// these lock keys name them.
	/// </summary>
	public const string CHECK_BOYHAIRSTYLE_UNLOCK_STATE ="BOYHAIRSTYLE_";
	public const string BOYHAIRSTYLE_1_LOCKED ="BOYHAIRSTYLE_1_LOCKED";
	public const string BOYHAIRSTYLE_2_LOCKED ="BOYHAIRSTYLE_2_LOCKED";
	public const string BOYHAIRSTYLE_3_LOCKED ="BOYHAIRSTYLE_3_LOCKED";
	public const string BOYHAIRSTYLE_4_LOCKED ="BOYHAIRSTYLE_4_LOCKED";
	public const string BOYHAIRSTYLE_5_LOCKED ="BOYHAIRSTYLE_5_LOCKED";
	public const string BOYHAIRSTYLE_6_LOCKED ="BOYHAIRSTYLE_6_LOCKED";
	public const string BOYHAIRSTYLE_7_LOCKED ="BOYHAIRSTYLE_7_LOCKED";
	public const string BOYHAIRSTYLE_8_LOCKED ="BOYHAIRSTYLE_8_LOCKED";
	public const string BOYHAIRSTYLE_9_LOCKED ="BOYHAIRSTYLE_9_LOCKED";
	public const string BOYHAIRSTYLE_10_LOCKED ="BOYHAIRSTYLE_10_LOCKED";
	public const string BOYHAIRSTYLE_11_LOCKED ="BOYHAIRSTYLE_11_LOCKED";
	public const string BOYHAIRSTYLE_12_LOCKED ="BOYHAIRSTYLE_12_LOCKED";
	public const string BOYHAIRSTYLE_13_LOCKED ="BOYHAIRSTYLE_13_LOCKED";
	public const string BOYHAIRSTYLE_14_LOCKED ="BOYHAIRSTYLE_14_LOCKED";
	public const string BOYHAIRSTYLE_15_LOCKED ="BOYHAIRSTYLE_15_LOCKED";
	
	/// <summary>
	/// Fifteen girl-shoes keys, each "GIRLSHOES_" plus its index plus "_LOCKED".
	/// </summary>
	public const string CHECK_GIRLSHOES_UNLOCK_STATE = "GIRLSHOES_";
	public const string GIRLSHOES_1_LOCKED = "GIRLSHOES_1_LOCKED";
	public const string GIRLSHOES_2_LOCKED = "GIRLSHOES_2_LOCKED";
	public const string GIRLSHOES_3_LOCKED = "GIRLSHOES_3_LOCKED";
	public const string GIRLSHOES_4_LOCKED = "GIRLSHOES_4_LOCKED";
	public const string GIRLSHOES_5_LOCKED = "GIRLSHOES_5_LOCKED";
	public const string GIRLSHOES_6_LOCKED = "GIRLSHOES_6_LOCKED";
	public const string GIRLSHOES_7_LOCKED = "GIRLSHOES_7_LOCKED";
	public const string GIRLSHOES_8_LOCKED = "GIRLSHOES_8_LOCKED";
	public const string GIRLSHOES_9_LOCKED = "GIRLSHOES_9_LOCKED";
	public const string GIRLSHOES_10_LOCKED = "GIRLSHOES_10_LOCKED";
	public const string GIRLSHOES_11_LOCKED = "GIRLSHOES_11_LOCKED";
	public const string GIRLSHOES_12_LOCKED = "GIRLSHOES_12_LOCKED";
	public const string GIRLSHOES_13_LOCKED = "GIRLSHOES_13_LOCKED";
	public const string GIRLSHOES_14_LOCKED = "GIRLSHOES_14_LOCKED";
	public const string GIRLSHOES_15_LOCKED = "GIRLSHOES_15_LOCKED";
	
}
