/*
 * Empty subclass; it behaves exactly like its base, Boss5WeakPoint.
 */
using UnityEngine;

public class Boss5WeakPoint2 : Boss5WeakPoint {

}
