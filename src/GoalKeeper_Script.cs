using UnityEngine;

/// <summary>
/// A keeper's state; Area_Script sends it back with GO_ORIGIN when it leaves its area.
/// </summary>
public class GoalKeeper_Script : MonoBehaviour {

	public enum GoalKeeper_State{RESTING,GO_ORIGIN};

	public GoalKeeper_State state;
}
