/*
 * Declares an empty subclass whose behaviour all comes unchanged from Boss2WeakPoint.
 */
using UnityEngine;

public class Boss2WeakPoint1 : Boss2WeakPoint
{
}
