/*
 * Two states, MoveOn 1 and Attact 2; the default value 0 names neither.
 */
using UnityEngine;

public enum MonstarState {
	MoveOn = 1,
	Attact = 2
}
