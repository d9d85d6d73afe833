using UnityEngine;

public class Line : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Removes itself 1.8 seconds after spawning, so frequent spawns do not accumulate.
		Destroy(this.gameObject, 1.8f);
	}
}
