/*
 * Declares an empty subclass; everything it does is inherited from Boss2WeakPoint.
 */
using UnityEngine;

public class Boss2WeakPoint2 : Boss2WeakPoint
{
}
