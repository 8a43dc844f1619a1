/*
 * Xunit tests that drive the scene's scripts directly. They check the handler's chosen point and
 * nav point, viewing points, challenges, slide paging and URL escaping. The stub's Find returns
 * the newest object of a name, so each test reaches its own.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scene is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test gets a new scene of the example's.
public class SceneTests : Scene {

	[Fact]
	public void ClickOnGlobeChoosesPoint () {
		Load ();
		// canClick is static, so it is restored right after this; while it is false, the click
		// must not choose the museum.
		MouseLook.canClick = false;
		museum.gameObject.SendMessage ("OnMouseUp");
		MouseLook.canClick = true;
		handler.currentMode = GameHandler.ViewingMode.firstPerson;
		// In first person a globe click is ignored, so after both clicks the point is still null.
		museum.gameObject.SendMessage ("OnMouseUp");
		Assert.Null (handler.currentPointOfInterest);
		handler.currentMode = GameHandler.ViewingMode.globe;
		museum.gameObject.SendMessage ("OnMouseUp");
		Assert.Same (museum, handler.currentPointOfInterest);
		Assert.Equal ("Museum door", handler.navPoint.name);
	}

	[Fact]
	public void ArrowInFirstPersonChoosesPoint () {
		Load ();
		// The mode is still globe, its unset value, so this arrow press is ignored.
		tower.OnArrowButtonPress ();
		Assert.Null (handler.currentPointOfInterest);
		handler.currentMode = GameHandler.ViewingMode.firstPerson;
		tower.OnArrowButtonPress ();
		Assert.Same (tower, handler.currentPointOfInterest);
		Assert.Equal ("Tower door", handler.navPoint.name);
		museum.SetAsCurrentPointPOfInterest ();
		Assert.Same (museum, handler.currentPointOfInterest);
	}

	[Fact]
	public void ViewingPointReplacesNavPointAndEnablesPlayer () {
		// A navpoint-tagged point of interest looks among its siblings.
		PointOfInterest door = GameObject.Find ("Museum door").AddComponent<PointOfInterest> ();
		Load ();
		// The door is not in Load's list, so its Start is sent by hand.
		door.gameObject.SendMessage ("Start");
		handler.myFPC.enabled = false;
		// The tower has no ViewingPoint child, so it gives its door, and the call turns the player
		// back on.
		Assert.Equal ("Tower door", tower.GetViewingPoint ().name);
		Assert.True (handler.myFPC.enabled);
		Assert.Equal ("ViewingPoint", museum.GetViewingPoint ().name);
		Assert.Equal ("ViewingPoint", door.GetViewingPoint ().name);
	}

	[Fact]
	public void ChallengesAreThoseUnderThePoint () {
		Load ();
		Assert.Equal (new[] { "Quiz", "Riddle" }, Array.ConvertAll (museum.GetChallenges (), challenge => challenge.name));
	}

	[Fact]
	public void SlidesPageAndCloseToTheLegend () {
		GameObject[] shown = slides.textSlides;
		Load ();
		// The first Update shows slide 1 alone and hides the legend, the compass and the left
		// arrow.
		slides.gameObject.SendMessage ("Update");
		Assert.True (shown[0].activeSelf && !shown[1].activeSelf && !shown[2].activeSelf);
		Assert.False (legend.activeSelf || compass.activeSelf || slides.leftArrow.activeSelf);
		Assert.True (slides.rightArrow.activeSelf);

		slides.NextSlide ();
		slides.NextSlide ();
		slides.gameObject.SendMessage ("Update");
		Assert.True (slides.leftArrow.activeSelf && !slides.rightArrow.activeSelf);
		slides.PreviousSlide ();
		Assert.True (shown[1].activeSelf && !shown[2].activeSelf);
		// Continue from slide 2 pages on; from slide 3 it closes the presentation and turns the
		// legend and compass back on.
		slides.ContinueButton ();
		Assert.True (shown[2].activeSelf && !shown[1].activeSelf);
		slides.ContinueButton ();
		Assert.False (slides.gameObject.activeSelf);
		Assert.True (legend.activeSelf && compass.activeSelf);
	}

	[Fact]
	public void ToggleFlipsPanel () {
		overview.TogglePanel ();
		Assert.False (overview.go.activeSelf);
		overview.TogglePanel ();
		Assert.True (overview.go.activeSelf);
	}

	[Fact]
	public void OpenWebsiteEscapesTheScript () {
		TextWriter standardOutput = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		urlHandler.OpenWebsite ("a'b\\c\r\n");
		urlHandler.OpenWebsite (null);
		Console.SetOut (standardOutput);
		string written = output.ToString ();
		Assert.Contains ("OpenURL: a'b\\c\r\n", written);
		// In the script a quote becomes \', a backslash becomes \\, and CR and LF become \r and
		// \n; null gives an empty string.
		Assert.Contains ("window.open('a\\'b\\\\c\\r\\n','Site')", written);
		Assert.Contains ("window.open('','Site')", written);
	}
}
