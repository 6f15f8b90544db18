using UnityEngine;

public class llideWithTheBoxFinDropOffCo : MonoBehaviour {

	// Boxes dropped off so far; each CollideWithThebox wired to this object adds one.
	public int addupToPass;
}
