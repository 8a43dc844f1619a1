using UnityEngine;

public class UrlHandler : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OpenWebsite(string url) {
        Debug.Log("attempting to open site");
        Application.OpenURL(url);
        // Backslashes are escaped first so the ones added for quotes and newlines are not doubled.
        // A null url becomes empty.
        string safeUrl = (url ?? "").Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n");
        Application.ExternalEval("window.open('"+safeUrl+"','Site')");
    }
}
