/*
 * Stores booleans in PlayerPrefs as the ints 1 and 0.
 */
using UnityEngine;

public class PlayerPrefsX  {

	public static void SetBool(string name, bool booleanValue)
	{
		PlayerPrefs.SetInt(name, booleanValue ? 1 : 0);
	}

	public static bool GetBool(string name)
	{
		// A missing key, or any stored value other than 1, reads as false.
		return PlayerPrefs.GetInt(name) == 1 ? true : false;
	}

	public static bool GetBool(string name, bool defaultValue)
	{
		if(PlayerPrefs.HasKey(name))
		{
			return GetBool(name);
		}
		
		return defaultValue;
	}


}
