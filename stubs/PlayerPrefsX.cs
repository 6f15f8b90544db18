// Stands in for the PlayerPrefsX helper script: an int array kept in PlayerPrefs as its length and one int a slot.
using UnityEngine;

public static class PlayerPrefsX {
	public static void SetIntArray(string key, int[] array) {
		PlayerPrefs.SetInt(key + ":length", array.Length);
		for (int i = 0; i < array.Length; i++) PlayerPrefs.SetInt(key + ":" + i, array[i]);
	}

	// A key never set gives an empty array.
	public static int[] GetIntArray(string key) {
		var array = new int[PlayerPrefs.GetInt(key + ":length")];
		for (int i = 0; i < array.Length; i++) array[i] = PlayerPrefs.GetInt(key + ":" + i);
		return array;
	}
}
