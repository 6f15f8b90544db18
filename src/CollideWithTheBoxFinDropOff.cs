using UnityEngine;

public class CollideWithTheBoxFinDropOff : MonoBehaviour {

	// Boxes dropped off so far; each CollideWithThebox wired to this object adds one.
	public int addupToPass;
}
