/*
 * Keeps booleans in PlayerPrefs as 1 or 0; only 1 reads as true, and a missing key yields the
 * given default.
 */
using UnityEngine;

public class PlayerPrefsX {
	
	//Bool
	public static void SetBool(string name, bool booleanValue) {
		PlayerPrefs.SetInt(name, booleanValue ? 1 : 0);
	}
	
	public static bool GetBool(string name) {
		return PlayerPrefs.GetInt(name) == 1 ? true : false;
	}
	
	public static bool GetBool(string name, bool defaultValue) {
		if(PlayerPrefs.HasKey(name)) {
			return GetBool(name);
		}
		return defaultValue;
	} 
}
