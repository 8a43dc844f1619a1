/*
 * Shows the slides in textSlides one at a time, with the index in currentSlide: Start hides them
 * all and shows the first, the arrow and continue buttons step through them, and Update hides the
 * game's GUI while the presentation is active and toggles the arrows at each end.
 */
using UnityEngine;

public class SlidePresentation : MonoBehaviour {

	public GameObject[] textSlides;
	public GameObject leftArrow;
	public GameObject rightArrow;

	ObjRefs objRefs;
	GameHandler gameHandler;

	int currentSlide;
	// Use this for initialization
	void Start () {
		objRefs = GameObject.Find ("ObjRefs").GetComponent<ObjRefs> ();
		gameHandler = objRefs.handler;

		foreach (GameObject go in textSlides) {
			go.SetActive (false);
		}
		textSlides [0].SetActive (true);
		currentSlide = 0;
	}
	
	// Update is called once per frame
	void Update () {

		if (gameObject.activeSelf == true) {
			gameHandler.TurnOffAllGUI ();
		} else {
			gameHandler.TurnOnAllGUI ();
		}

		// With three slides, the right arrow hides at index 2 and the left at index 0, which keeps
		// arrow presses inside the array.
		if (currentSlide == textSlides.Length-1) {
			rightArrow.SetActive (false);
		} else {
			rightArrow.SetActive (true);
		}

		if (currentSlide == 0) {
			leftArrow.SetActive (false);
		} else {
			leftArrow.SetActive (true);
		}
	}

	public void NextSlide () {
		textSlides [currentSlide].SetActive (false);
		currentSlide++;
		textSlides [currentSlide].SetActive (true);
	}

	public void PreviousSlide () {
		textSlides [currentSlide].SetActive (false);
		currentSlide -= 1;
		textSlides [currentSlide].SetActive (true);
	}

	public void ContinueButton () {
		// Continuing past the last slide closes the presentation and shows the legend.
		if (currentSlide == textSlides.Length-1) {
			gameHandler.TurnOnAllGUI ();
			gameObject.SetActive (false);
			objRefs.legendObj.SetActive (true);
		} else {
			textSlides [currentSlide].SetActive (false);
			currentSlide++;
			textSlides [currentSlide].SetActive (true);
		}
	}
}
