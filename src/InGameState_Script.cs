using UnityEngine;

/// <summary>
/// The match state, on the camera's object; Camera_Script reads it every frame.
/// </summary>
public class InGameState_Script : MonoBehaviour {

	public enum InGameState{GAME_STOP,GOAL_KICK_RUNNING,GOAL_KICK_KICKING,PREPARE_TO_KICK_OFF,CORNER_CHASING,CORNER_DOING};

	public InGameState state;
	// The player taking the corner; the camera stands behind it.
	public GameObject candidateToThrowIn;
}
