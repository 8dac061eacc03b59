/*
 * Base holder of protected stage, wave, wave-time, best-point and per-enemy-kind respawn-time
 * fields, with no behaviour of its own.
 */
using UnityEngine;

public class StageInfo : MonoBehaviour {
	
	protected int m_Stage = 0;
	protected int m_Wave = 0;
	protected double m_WaveTime = 0;
	
	protected int m_bestPoint = 0;
	
	// 出現時間  11/02 マリーンのデータ基準
	protected float[] m_ReSpawnTime = new float[NormalEnemyKind.NORMALENEMYKIND_];
}
