/*
 * Holds the game's shared state: the viewing mode, the chosen point of interest and the nav point.
 * It also shows or hides every object in allGUI at once.
 */
using UnityEngine;

public class GameHandler : MonoBehaviour {

	public enum ViewingMode { globe, firstPerson }

	/// <summary>
	/// Left unset it is globe, the enum's first value, so the scene starts in globe mode.
	/// </summary>
	public ViewingMode currentMode;

	public MonoBehaviour myFPC; //the first-person controller

	public GameObject[] allGUI;

	public PointOfInterest currentPointOfInterest;

	public GameObject navPoint; //where the player is called to

	public void SetCurrentPointOfInterest (PointOfInterest pointOfInterest, bool firstPerson) {
		currentPointOfInterest = pointOfInterest;
		Debug.Log ("Point of interest: " + pointOfInterest.name + ", first person: " + firstPerson);
	}

	public void SetNavPoint (GameObject newNavPoint) {
		navPoint = newNavPoint;
	}

	public void TurnOffAllGUI () {
		foreach (GameObject go in allGUI) {
			go.SetActive (false);
		}
	}

	public void TurnOnAllGUI () {
		foreach (GameObject go in allGUI) {
			go.SetActive (true);
		}
	}
}
