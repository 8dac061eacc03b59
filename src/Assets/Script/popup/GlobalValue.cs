/*
 * Shared integer codes: four game modes, a boss-wave mode, and the ready and shop game states.
 */
using UnityEngine;

public class GlobalValue {
	public const int GAME_MODE_ARCADE = 0;
	public const int GAME_MODE_STORY = 1;
	public const int GAME_MODE_INFINITY = 2;
	public const int GAME_MODE_SURVIVAL = 3;
	
	public const int MODE_BOSSWAVE = 11;
	
	public const int GAME_STATE_READY = 11;
	public const int GAME_STATE_SHOP = 12;
}
