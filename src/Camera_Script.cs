/*
 * Positions the camera in LateUpdate from the match state of the InGameState_Script on the same
 * object. In stoppage, goal-kick and kick-off states it eases toward target plus the offset. In
 * the two corner states it snaps behind the chosen corner. In any other state it is left alone.
 */
using UnityEngine;

public class Camera_Script : MonoBehaviour {

	public Transform target;
	public Vector3 targetOffsetPos;
	private Vector3 oldPos;

	// Use this for initialization
	void Start () {
	
	}
	
	void LateUpdate () {
		if(GetComponent<InGameState_Script>().state == InGameState_Script.InGameState.GAME_STOP || 
			GetComponent<InGameState_Script>().state == InGameState_Script.InGameState.GOAL_KICK_RUNNING ||
			GetComponent<InGameState_Script>().state == InGameState_Script.InGameState.GOAL_KICK_KICKING ||
			GetComponent<InGameState_Script>().state == InGameState_Script.InGameState.PREPARE_TO_KICK_OFF ){
			oldPos = transform.position;
			Vector3 newPos = new Vector3(target.position.x + targetOffsetPos.x, target.position.y + targetOffsetPos.y, target.position.z + targetOffsetPos.z);
			// Each frame covers 5% of the remaining gap, so from x = 0 toward x = 100 the camera
			// reaches 5, then 9.75.
			float x = Mathf.Lerp(oldPos.x, newPos.x, 0.05f);
                        float y = Mathf.Lerp(oldPos.y, newPos.y, 0.05f);
                        float z = Mathf.Lerp(oldPos.z, newPos.z, 0.05f);
                        transform.position = new Vector3(x, y, z);
                        transform.LookAt(target);
		}
		
		if(GetComponent<InGameState_Script>().state == InGameState_Script.InGameState.CORNER_CHASING ||
			GetComponent<InGameState_Script>().state == InGameState_Script.InGameState.CORNER_DOING){
			GameObject corner = GetComponent<InGameState_Script>().candidateToThrowIn;
			if(corner){
				// The camera sits 15 units behind the corner object along its forward axis and 3
				// units up.
				transform.position  = corner.transform.position - corner.transform.forward * 15 + corner.transform.up * 3;
				transform.LookAt(target);
			}
		}
	}
}
