/*
 * Holds the handlers that UI buttons call: scene loads, pause and slow motion through
 * Time.timeScale, store links, and showing or hiding menu panels. Panel handlers toggle fixed
 * GameObjects assigned in the Inspector. SlowMotion and Aboutt flip private flags, so repeated
 * presses alternate.
 */
using UnityEngine;
using UnityEngine.UI;


public class GameButtons : MonoBehaviour { //MonoBehaviour Needed

	public GameObject SSimage;
	public GameObject LevelsCanvas;


	public GameObject b1;
	public GameObject b2;
	public GameObject DayTimes;
	public GameObject LevelS;
	public GameObject Mids;
	public GameObject Normals;
	public  GameObject aboutimg;
	 bool isOn;
	 bool isOnAbout;


public void RestartGame() {
		// Resets the time scale first, because it is global and pause or slow motion may have left
		// it below 1 across the reload.
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
		
	}

	bool isSlowMo;
	public void SlowMotion(){ 
		isSlowMo = !isSlowMo;
		if(isSlowMo){
			// Runs the game at 35% speed and greys this object's Image to show the mode is on.
			Time.timeScale = .35f;
			GetComponent<Image>().color = Color.grey;

		}
		else{
			Time.timeScale = 1f;
			GetComponent<Image>().color = Color.white;
		}
	
	}


	public void OpenStartOptions(){
		Mids.SetActive(false);
		DayTimes.SetActive(true);
	}
	public void OpenMid(){
		Normals.SetActive(false);
		Mids.SetActive(true);
	}
	public void OpenLevels(){
		LevelS.SetActive(true);
		Mids.SetActive(false);
	}

	/// <summary>
	/// Returns the menu to its starting state by showing Normals and hiding the other four panels.
	/// </summary>
	public void CloseStartOptions(){
		Normals.SetActive(true);
		DayTimes.SetActive(false);
		Mids.SetActive(false);
		LevelS.SetActive(false);
		SSimage.SetActive(false);
	}

	public void RateMe(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.sylavan.airportufos");
	}


	public void Aboutt(){
		isOnAbout = !isOnAbout;
		if (isOnAbout) {
		aboutimg.SetActive(true);
			}
		else{
			aboutimg.SetActive(false);
		}
	}
		public void MenuGame(){
		Application.LoadLevel("Menu - Copy");
	}
	public void GarageGame(){
		Application.LoadLevel("Garage");
	}
	
	public void MoreGames(){
		Application.OpenURL("https://play.google.com/store/search?q=pub%3ASylaVan");
	}
	
	
	public void PauseGame(){    
		//this is the most important function in pause.
		//Please remember this is the easiest way to stop and resume the game.
		Time.timeScale = 0;
		b1.SetActive(false);
		b2.SetActive(true);
		
	}

	public void ShowSS(){
	LevelsCanvas.SetActive(false);
		SSimage.SetActive(true);
	}
}
