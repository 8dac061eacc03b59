/*
 * Declares a boss weak point that adds nothing to WeakPoint1's behaviour.
 */
using UnityEngine;

public class Boss1Weak1 : WeakPoint1
{	
}
