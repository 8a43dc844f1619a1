/*
 * Only a static canClick flag, shared by all instances; the tests clear it to block globe clicks.
 */
using UnityEngine;

public class MouseLook : MonoBehaviour {

	public static bool canClick = true;
}
