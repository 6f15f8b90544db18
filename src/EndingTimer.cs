/*
 * Counts down a minutes-and-seconds trial timer each frame and shows it in TrialsText. It swaps
 * CanvasCurrent for CanvasEnd when time runs out, or for CanvasCrash when the found drone object
 * reports a collision. Start picks collidingObject from the first of five spawned buggy clones
 * found, in order. Update needs that pick, because it reads the object's CollideWithAnything flag
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;


public class EndingTimer : MonoBehaviour {
	public GameObject CanvasEnd;
	public GameObject CanvasCrash;
	public GameObject CanvasCurrent;

	public Text TrialsText;
	public float SecondsTrials;
	public int MinutesTrials;
	public GameObject collidingObject;

	void Start () {

		if(GameObject.Find("Buggy1(Clone)/fdDomeDrone") != null) {
			collidingObject = GameObject.Find("Buggy1(Clone)/fdDomeDrone/Ufo_holder/ufo");
		}
		else if(GameObject.Find("Buggy2(Clone)/fdDomeDrone") != null) {
			collidingObject = GameObject.Find("Buggy2(Clone)/fdDomeDrone");
		}
		else if(GameObject.Find("Buggy3(Clone)/fdDomeDrone") != null) {
			collidingObject = GameObject.Find("Buggy3(Clone)/fdDomeDrone");
		}
		else if(GameObject.Find("Buggy4(Clone)/fdDomeDrone") != null) {
			collidingObject = GameObject.Find("Buggy4(Clone)/fdDomeDrone");
		}
		else if(GameObject.Find("Buggy5(Clone)/fdDomeDrone") != null) {
			collidingObject = GameObject.Find("Buggy5(Clone)/fdDomeDrone");
		}

     
	}

	


	void Update () {
		SecondsTrials -= Time.deltaTime;

			if (SecondsTrials <= 0 && MinutesTrials <= 0) { 
			CanvasCurrent.SetActive(false);
			CanvasEnd.SetActive(true);
			Destroy(GameObject.Find("GameLevels"));
			}

		// Rolls over a minute: at 2 minutes with seconds at or below zero, this becomes 1 and 60,
		// shown as "1:60".
		if(SecondsTrials <=0) {
			MinutesTrials --;
			SecondsTrials = 60;
				
		}

		if(collidingObject.GetComponent<CollideWithAnything>().thisCollidedi == true ) {
					CanvasCurrent.SetActive(false);
			CanvasCrash.SetActive(true);
		}

		TrialsText.text = MinutesTrials + ":" + Mathf.Round(SecondsTrials) ;
	
	}

}
