/*
 * Declares an empty subclass; everything it does is inherited from WeakPoint3.
 */
using UnityEngine;

public class Boss3Weak2 : WeakPoint3
{
}
