/*
 * Spawns the selected vehicle prefab after certain scene loads. A single instance persists through
 * a static reference and DontDestroyOnLoad. TestAmount, from 1 to 5, chooses the prefab, which is
 * loaded by name from Resources and placed at the scene's SpawnPoint position with no rotation.
 */
using UnityEngine;

public class KeepCount : MonoBehaviour {

	public GameObject SpawnPoint;
	public int TestAmount = 1;


	/// <summary>
	/// Static, so it outlives scene loads; the first instance stores itself here and later copies
	/// see it set.
	/// </summary>
	static KeepCount kept;

	void Awake () {
		// Survives scene loads so TestAmount, the chosen vehicle, carries into the level.
		// The copy that a return to this scene brings removes itself, so one vehicle spawns.
		if (kept) {
			Destroy (gameObject);
			return;
		}
		kept = this;
		DontDestroyOnLoad (this);

	}
	/// <summary>
	/// Level is the build index of the loaded scene. Indexes other than 1, 2 and 4 spawn nothing,
	/// and so does a TestAmount outside 1 to 5.
	/// </summary>
	void OnLevelWasLoaded(int level) {
		if (level == 1) {
			// Looked up again on each load, because the previous scene's SpawnPoint no longer
			// exists.
			SpawnPoint = GameObject.Find("SpawnPoint");
						if (TestAmount == 1) {
				Instantiate(Resources.Load("BuggyOne"),SpawnPoint.transform.position,Quaternion.identity);	
			}
			if (TestAmount == 2) {
				Instantiate(Resources.Load("BuggyTwo"),SpawnPoint.transform.position,Quaternion.identity);
			}
			if (TestAmount == 3) {
				Instantiate(Resources.Load("BuggyThree"),SpawnPoint.transform.position, Quaternion.identity);
			}
			if (TestAmount == 4) {
				Instantiate(Resources.Load("BuggyFour"),SpawnPoint.transform.position, Quaternion.identity);
			}
			if (TestAmount == 5) {
				Instantiate(Resources.Load("BuggyFive"),SpawnPoint.transform.position, Quaternion.identity);
			}
		}


		if (level == 4) {
			SpawnPoint = GameObject.Find("SpawnPoint");
			if (TestAmount == 1) {
				Instantiate(Resources.Load("BuggyOne"),SpawnPoint.transform.position,Quaternion.identity);	
			}
			if (TestAmount == 2) {
				Instantiate(Resources.Load("BuggyTwo"),SpawnPoint.transform.position,Quaternion.identity);
			}
			if (TestAmount == 3) {
				Instantiate(Resources.Load("BuggyThree"),SpawnPoint.transform.position, Quaternion.identity);
			}
			if (TestAmount == 4) {
				Instantiate(Resources.Load("BuggyFour"),SpawnPoint.transform.position, Quaternion.identity);
			}
			if (TestAmount == 5) {
				Instantiate(Resources.Load("BuggyFive"),SpawnPoint.transform.position, Quaternion.identity);
			}
		}

		if (level == 2) {
			// Here the spawn point sits under City and the prefabs use numeric names, e.g.
			// TestAmount 3 loads Buggy3.
			SpawnPoint = GameObject.Find("City/SpawnPoint");
			if (TestAmount == 1) {
				Instantiate(Resources.Load("Buggy1"),SpawnPoint.transform.position,Quaternion.identity);	
			}
			if (TestAmount == 2) {
				Instantiate(Resources.Load("Buggy2"),SpawnPoint.transform.position,Quaternion.identity);
			}
			if (TestAmount == 3) {
				Instantiate(Resources.Load("Buggy3"),SpawnPoint.transform.position, Quaternion.identity);
			}
			if (TestAmount == 4) {
				Instantiate(Resources.Load("Buggy4"),SpawnPoint.transform.position, Quaternion.identity);
			}
			if (TestAmount == 5) {
				Instantiate(Resources.Load("Buggy5"),SpawnPoint.transform.position, Quaternion.identity);
			}
		}
	}
}
