/*
 * Seeds the saved level array from L on first run, marked by StartingInt below 10, which is then
 * set to 100. It then loads the array back and saves it again after every scene load.
 */
using UnityEngine;

public class LevelsUnlocked : MonoBehaviour {


	public int L1;
	public int L2;
	public int LATP;
	public int totali;
	public int[] L = new int[15];




void Start () {
L1 = PlayerPrefs.GetInt ("StartingInt");

		if (L1 < 10) {
			PlayerPrefsX.SetIntArray ("LevelsArrayPref", L);
			L1 = 100;
					PlayerPrefs.SetInt("StartingInt", L1);

		}

		L = PlayerPrefsX.GetIntArray ("LevelsArrayPref");
	}

	void OnLevelWasLoaded(int level){
		PlayerPrefsX.SetIntArray ("LevelsArrayPref", L);

		if (level == 1) {
			L2=0;
		}
	}





	
}
