/*
 * Declares no members, so it inherits everything from Boss5WeakPoint unchanged.
 */
using UnityEngine;

public class Boss5WeakPoint3 : Boss5WeakPoint {
	
}
