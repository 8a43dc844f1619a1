/*
 * Shows or hides the assigned object each time the panel is toggled.
 */
using UnityEngine;

public class ToggleOverview : MonoBehaviour {

	public GameObject go;

	public void TogglePanel() {
		if (go.activeSelf) {
			go.SetActive (false);
		} else {
			go.SetActive (true);
		}
	}
}
