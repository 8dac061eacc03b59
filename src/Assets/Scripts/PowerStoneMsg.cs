/*
 * Four power-stone colours, red, green, blue and purple, valued 0 to 3.
 */
using UnityEngine;

public enum PowerStoneMsg {
	PS_RED = 0,
	PS_GREEN = 1,
	PS_BLUE = 2,
	PS_PURPLE = 3
}
