/*
 * When a collider tagged "Me" enters, bumps FinalGO's pass counter and destroys this object.
 */
using UnityEngine;

public class CollideWithThebox : MonoBehaviour {
	

	public GameObject FinalGO;
	
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Me"){
			FinalGO.GetComponent<CollideWithTheBoxFinDropOff>().addupToPass++;
			Destroy(this.gameObject);
		}
	}
}
