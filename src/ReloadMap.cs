using UnityEngine;

public class ReloadMap : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void ReloadMapr(){
		// Reloads the current scene from scratch.
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
		Debug.Log ("a");
				
	}

	// Update is called once per frame
	void Update () {
	
	}
}
