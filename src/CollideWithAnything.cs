using UnityEngine;

public class CollideWithAnything : MonoBehaviour {

	public bool thisCollidedi;

	void OnTriggerEnter(Collider other) {
		// Anything entering this trigger counts as a crash; EndingTimer shows it on its next frame.
		thisCollidedi = true;
	}
}
