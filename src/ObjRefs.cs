/*
 * A plain holder of references to the game handler and the legend, which the scene fills in.
 */
using UnityEngine;

public class ObjRefs : MonoBehaviour {

	public GameHandler handler;
	public GameObject legendObj;
}
