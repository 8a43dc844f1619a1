/*
 * An empty marker component that the scene puts on a point's challenge children.
 */
using UnityEngine;

public class Challenge : MonoBehaviour {
}
