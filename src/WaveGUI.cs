/*
 * An empty component that adds no behaviour to the GameObject it is attached to.
 */
using UnityEngine;

public class WaveGUI : MonoBehaviour {
}
