using UnityEngine;

public class Area_Script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// A keeper of either side leaving this trigger is set to GO_ORIGIN. Both tags must carry a
	/// GoalKeeper_Script.
	/// </summary>
	void OnTriggerExit(Collider coll){
		if(coll.gameObject.tag == "GoalKeeper" || coll.gameObject.tag == "GoalKeeper_Oponent"){
			coll.gameObject.GetComponent<GoalKeeper_Script>().state = GoalKeeper_Script.GoalKeeper_State.GO_ORIGIN;
		
		}
	
	}
}
