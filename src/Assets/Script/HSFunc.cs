/*
 * Static helpers for one-axis motion and 2D direction: travel time over an absolute distance,
 * position after a signed move, and a unit vector that ignores z.
 */
using UnityEngine;

public class HSFunc : MonoBehaviour {

	public static float MoveTime(float crrX,float goalX,float speed){

		float d = Mathf.Sqrt( (goalX - crrX)*(goalX - crrX) );
		// Example: crrX 2, goalX -4, speed 3 gives 6/3 = 2.
		return d/speed;
	}

	public static float TimeToDistance(float crrX, float time, float speed, int diraction){

		float d = (diraction)*time*speed + crrX;


		return d;
	}

	public static Vector3 NormalVector(Vector3 vector){

		Vector3 normalV = new Vector3();

		// normal vector v2D = V / |V| , V -> 2D vector
		float size = Mathf.Sqrt(vector.x*vector.x + vector.y*vector.y);
		normalV.x = (vector.x)/size;
		normalV.y = (vector.y)/size;
		normalV.z = 0;

		return normalV;

	}

}
