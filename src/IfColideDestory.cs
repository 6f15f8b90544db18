/*
 * Reloads the current scene at normal time scale when a "Me"-tagged collider enters.
 */
using UnityEngine;

public class IfColideDestory : MonoBehaviour {
	
	void OnTriggerEnter(Collider other) {

		if(other.gameObject.tag == "Me"){
			Time.timeScale = 1;
			Application.LoadLevel(Application.loadedLevel);
			
		}
		
		}
}
