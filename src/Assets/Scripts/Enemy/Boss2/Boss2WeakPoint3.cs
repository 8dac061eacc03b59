/*
 * Declares an empty subclass that adds no members beyond Boss2WeakPoint's own.
 */
using UnityEngine;

public class Boss2WeakPoint3 : Boss2WeakPoint
{
}
