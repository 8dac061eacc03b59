/*
 * Holds inspector-assigned prefab references for six enemy kinds, each in variants A, B and C,
 * eighteen in all. The class has no methods and does nothing with these references itself.
 */
using UnityEngine;

public class GlobalClass : MonoBehaviour {
	
	public GameObject booster_A;
	public GameObject booster_B;
	public GameObject booster_C;
	
	public GameObject landrobot_A;
	public GameObject landrobot_B;
	public GameObject landrobot_C;
	
	public GameObject marine_A;
	public GameObject marine_B;
	public GameObject marine_C;
	
	public GameObject ninja_A;
	public GameObject ninja_B;
	public GameObject ninja_C;
	
	public GameObject skyrobot_A;
	public GameObject skyrobot_B;
	public GameObject skyrobot_C;
	
	public GameObject terminator_A;
	public GameObject terminator_B;
	public GameObject terminator_C;

}
