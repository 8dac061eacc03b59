/*
 * Holds fixed enemy paths as static data. Each of the six patterns pairs a start point at x -4.8
 * with two waypoints, all at z 5.
 */
using UnityEngine;

public class EnemyPattern : MonoBehaviour {
	/// <summary>
	/// In A and B, both waypoints share the start's height, so the path is a straight line.
	/// </summary>
	public static Vector3[] patternA =
	{new Vector3(-1.8f,1,5),new Vector3(2.01f,1,5)};
	public static Vector3 patternStartA = new Vector3(-4.8f,1,5);

	public static Vector3[] patternB =
	{new Vector3(-1.8f,-0.1f,5),new Vector3(2.01f,-0.1f,5)};
	public static Vector3 patternStartB = new Vector3(-4.8f,-0.1f,5);

	public static Vector3[] patternC =
	{new Vector3(-1.8f,0.785f,5),new Vector3( 2.01f, 0.3f,5)};
	public static Vector3 patternStartC = new Vector3(-4.8f,1.54f,5);
	
	public static Vector3[] patternD =
	{new Vector3(-1.8f,-0.075f,5),new Vector3( 2.01f, 0.6f,5)};
	public static Vector3 patternStartD = new Vector3(-4.8f, -0.63f,5);
	
	/// <summary>
	/// In E and F the first waypoint moves in to x -0.74. E dips and then climbs, while F climbs
	/// and then drops.
	/// </summary>
	public static Vector3[] patternE =
	{new Vector3(-0.74f,-0.71f,5),new Vector3( 2.01f, 1.46f,5)};
	public static Vector3 patternStartE = new Vector3(-4.8f,1,5);
	
	public static Vector3[] patternF =
	{new Vector3(-0.74f,1.64f,5),new Vector3( 2.01f, -0.55f,5)};
	public static Vector3 patternStartF = new Vector3(-4.8f,-0.1f,5);

}
