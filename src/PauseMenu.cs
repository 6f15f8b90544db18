/*
 * Button handlers for the in-game pause menu: resuming, leaving for other scenes, store links and
 * muting the camera's music. Each scene change first restores Time.timeScale to 1 so the next
 * scene does not start frozen.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {

	public GameObject b3;
	public GameObject b4;

	public GameObject Moff;
	public GameObject Mon;

	private AudioSource audio;

	void Start () {
		// Needs a scene object with exactly this name that carries an AudioSource.
		audio = GameObject.Find("RCCDemoSceneMainCamera").GetComponent<AudioSource>();
	}


public void PauseGame2(){    
	Time.timeScale = 1;
	b3.SetActive(false);
	b4.SetActive(true);
	
}

	public void Menut(){
		Time.timeScale = 1;
		Application.LoadLevel("Menu - Copy");
	}

	public void goToGarage(){
		Time.timeScale = 1;
		Application.LoadLevel("Garage");
	}



	public void MoreGames(){
		Application.OpenURL("https://play.google.com/store/search?q=pub%3ASylaVan");
	}
	
	public void RateMe(){
	Application.OpenURL("https://play.google.com/store/apps/details?id=com.sylavan.airportufos");
	}


	public void MusicOnOff(){

		if (audio.mute == true) {
			audio.mute = false;
			Mon.SetActive (false);
			Moff.SetActive(true);
				} else {
			audio.mute = true;
			Mon.SetActive(true);
			Moff.SetActive(false);
				}
	}




   
}
