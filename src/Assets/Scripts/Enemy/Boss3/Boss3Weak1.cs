/*
 * Declares an empty subclass whose behaviour all comes unchanged from WeakPoint3.
 */
using UnityEngine;

public class Boss3Weak1 : WeakPoint3
{
	
}
