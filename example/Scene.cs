// Does the engine's part for one small scene: builds it, sends Start, then plays as a player would.
using System;
using UnityEngine;

public class Scene {

	/// <summary>
	/// Field initializers run before the constructor body, so each new Scene, and so each test,
	/// makes its own fresh objects.
	/// </summary>
	public GameHandler handler = new GameObject ("GameHandler").AddComponent<GameHandler> ();
	public ObjRefs objRefs = new GameObject ("ObjRefs").AddComponent<ObjRefs> ();
	public GameObject legend = new GameObject ("Legend");
	public GameObject compass = new GameObject ("Compass");
	public PointOfInterest museum = new GameObject ("Museum").AddComponent<PointOfInterest> ();
	public PointOfInterest tower = new GameObject ("Tower").AddComponent<PointOfInterest> ();
	public SlidePresentation slides = new GameObject ("Slides").AddComponent<SlidePresentation> ();
	public ToggleOverview overview = new GameObject ("Overview").AddComponent<ToggleOverview> ();
	public UrlHandler urlHandler = new GameObject ("UrlHandler").AddComponent<UrlHandler> ();

	// The scene as a scene file would hold it.
	public Scene () {
		// Legend and compass are the objects the handler hides and shows together; Press prints
		// them as legend and GUI.
		handler.allGUI = new[] { legend, compass };
		handler.myFPC = new GameObject ("Player").AddComponent<MouseLook> ();
		objRefs.handler = handler;
		objRefs.legendObj = legend;
		// Each point's door is tagged navpoint; the tests expect it to become the handler's nav
		// point when that point is chosen.
		Child (museum, "Museum door").tag = "navpoint";
		Child (tower, "Tower door").tag = "navpoint";
		// Only the museum gets a ViewingPoint, so in the tests the tower falls back to its door.
		Child (museum, "ViewingPoint");
		Child (museum, "Quiz").AddComponent<Challenge> ();
		Child (museum, "Riddle").AddComponent<Challenge> ();
		slides.textSlides = new[] { new GameObject ("1"), new GameObject ("2"), new GameObject ("3") };
		slides.leftArrow = new GameObject ("Left arrow");
		slides.rightArrow = new GameObject ("Right arrow");
		overview.go = new GameObject ("Panel");
	}

	static GameObject Child (MonoBehaviour parent, string name) {
		GameObject child = new GameObject (name);
		child.transform.parent = parent.transform;
		return child;
	}

	// Sends Start to each script, as the engine does when the scene loads.
	public void Load () {
		// Start is found by reflection even when it is private, and each object gets it in this
		// fixed order.
		foreach (MonoBehaviour script in new MonoBehaviour[] { handler, objRefs, museum, tower, slides, overview, urlHandler }) {
			script.gameObject.SendMessage ("Start");
		}
	}

	static void Main () {
		new Scene ().Play ();
	}

	void Play () {
		Load ();
		// currentMode is still globe here, its unset value, so this click chooses the museum.
		Press ("Click the museum on the globe", () => museum.gameObject.SendMessage ("OnMouseUp"));
		// The arrow only works in first person; in globe mode the tests show that it does nothing.
		handler.currentMode = GameHandler.ViewingMode.firstPerson;
		Press ("Press the tower's arrow in first person", tower.OnArrowButtonPress);
		Press ("Museum: " + museum.GetViewingPoint ().name + ", " + museum.GetChallenges ().Length + " challenges", () => { });
		Press ("Next slide", slides.NextSlide);
		Press ("Previous slide", slides.PreviousSlide);
		// After Previous the presentation is on slide 1, so the three Continues go to 2, then to
		// 3, and then close it and bring back the legend and GUI.
		Press ("Continue", slides.ContinueButton);
		Press ("Continue", slides.ContinueButton);
		Press ("Continue", slides.ContinueButton);
		Press ("Toggle the overview", overview.TogglePanel);
		Press ("Toggle the overview", overview.TogglePanel);
		Press ("Open a website", () => urlHandler.OpenWebsite ("https://example.org/?q='globe'"));
	}

	// A press, a frame of the presentation while it is active, then what the player sees.
	void Press (string step, Action button) {
		button ();
		// Update is sent only while the presentation is active, as the engine skips inactive
		// objects. The printed slide is the index of the first active slide plus one.
		bool presenting = slides.gameObject.activeSelf;
		if (presenting) {
			slides.gameObject.SendMessage ("Update");
		}
		Console.WriteLine ($"{step} => point {handler.currentPointOfInterest?.name}, nav point {handler.navPoint?.name}; slide {(presenting ? Array.FindIndex (slides.textSlides, go => go.activeSelf) + 1 : "closed")}, arrows {slides.leftArrow.activeSelf}/{slides.rightArrow.activeSelf}; legend {legend.activeSelf}, GUI {compass.activeSelf}; panel {overview.go.activeSelf}");
	}
}
