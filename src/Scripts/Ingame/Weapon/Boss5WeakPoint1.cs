/*
 * Adds nothing to Boss5WeakPoint; every behaviour comes from that base class.
 */
using UnityEngine;

public class Boss5WeakPoint1 : Boss5WeakPoint {

}
