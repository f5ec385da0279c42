/*
 * Declares two enums: header message choices and UI states, the last being NONE.
 */
using VuforiaSamples;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public enum HEADER_MESSAGE{
	POINT_THE_DEVICE,
	PULLBACK_SLOWLY,
	TAP_ICE,
}

public enum UIStates
{
    OVERLAY_OUTLINE,
    INIT_ANIMATION,
    SCANNING,
    GAME_RENDERING,
    GAME_PLAY,
    RESET_ALL,
    NONE,
}
