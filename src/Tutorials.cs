/*
 * Counts tutorial steps; the private tutorialOk adds one each time it runs.
 */
using UnityEngine;

public class Tutorials : MonoBehaviour {
	public int progress;

	void tutorialOk() {
		progress++;
	}
}
