/*
 * Holds spawn state: an end flag, the next respawn time and the next enemy count.
 */
using UnityEngine;

public class DBClass : MonoBehaviour {
	public bool isEnd;
	public float nextRespawnTime;
	public int nextEnemyNum;

	public DBClass() {
		isEnd =false;
		nextRespawnTime = 0.0f;
		nextEnemyNum =0;
	}
	
	
}
