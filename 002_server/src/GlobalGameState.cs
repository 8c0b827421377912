/*
 * Holds one process-wide current game state, which starts as GS_INVALID until code assigns another
 * value.
 */
using UnityEngine;

public static class GlobalGameState
{
	public enum Type
	{
		GS_INVALID = 0,
		GS_INIT,
		GS_MAINGAME,
		GS_FREEGAME,
		GS_ADDONGAME,
		GS_COLLECTORBET,
		GS_LADDERRISK,
		GS_BLACKREDRISK,
		GS_LADDERPLUSRISK
	};

	public static Type CurState = Type.GS_INVALID;
}
