using UnityEngine;

/// <summary>
/// Marks a place that can be chosen from the globe or in first person and that holds the challenges
/// found under it.
/// </summary>
public class PointOfInterest : MonoBehaviour {

	public string challengesText;

	GameObject navPoint; //this is the destination point for calling the player to the point of interest via the map

	Transform viewingPoint;

	Transform[] allChildren;

	GameHandler myHandler;

	Challenge[] myChallenges; //these are the challenges contained within this point of interest


	// Use this for initialization
	void Start () {
		//get the nav point
        // GetComponentsInChildren includes this object itself, so it is picked if tagged navpoint.
        // The first match serves as both nav point and default viewing point.
        foreach (Transform ch in GetComponentsInChildren<Transform>()) {
            if (ch.tag == "navpoint") {
                navPoint = ch.gameObject;
                viewingPoint = ch;
                break;
            }
        }

        // A child named "ViewingPoint" found here replaces the default; if several exist, the last
        // one wins.
        GetChildren();
        
	}

    public Transform GetViewingPoint() {
        // Re-enables first-person control as a side effect of handing over the target.
        myHandler.myFPC.enabled = true;
        Debug.Log("viewing point: " + viewingPoint.name+" "+viewingPoint.parent.name);
        return viewingPoint;
    }

	public void SetAsCurrentPointPOfInterest () {
		Debug.Log ("Set this as new point of interest");
		myHandler.SetCurrentPointOfInterest (this, false);
	}


	void OnMouseUp() {
        if (MouseLook.canClick == false) {
            return;
        }
        // Clicks only count in globe mode; arrow presses only count in first person, and pass true
        // instead.
        if (myHandler.currentMode == GameHandler.ViewingMode.globe) {
            Debug.Log ("Building/Viewpoint Interaction Made");
            myHandler.SetCurrentPointOfInterest (this, false);

            if (navPoint) {
                myHandler.SetNavPoint (navPoint);
            }
        }
	}

	public void OnArrowButtonPress () {
		if (myHandler.currentMode == GameHandler.ViewingMode.firstPerson) {
			Debug.Log ("Building/Viewpoint Interaction Made");
			myHandler.SetCurrentPointOfInterest (this, true);

			if (navPoint) {
				myHandler.SetNavPoint (navPoint);
			}
		}
	}

	public Challenge[] GetChallenges () {
		return myChallenges;
	}

	void GetChildren () {
		// A navpoint-tagged object searches its siblings through the parent, but challenges still
		// come from its own children only.
		if (this.tag == "navpoint") {
			allChildren = transform.parent.GetComponentsInChildren<Transform>();
		} else {
			allChildren = GetComponentsInChildren<Transform>();
		}
        // Set only once Start runs, so handler calls before then fail.
        myHandler = GameObject.Find("GameHandler").GetComponent<GameHandler>();

		myChallenges = GetComponentsInChildren<Challenge> ();

        foreach (Transform child in allChildren) {
            if (child.name == "ViewingPoint") {
                viewingPoint = child;
            }
        }
	}
}
