/*
 * Declares an empty subclass that adds no members beyond WeakPoint3's own.
 */
using UnityEngine;

public class Boss3Weak3 : WeakPoint3
{

}
