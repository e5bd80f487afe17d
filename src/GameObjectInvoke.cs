/******************************************************************************
* Script to invoke Dynamic and other environment objects at various levels
* 
* ****************************************************************************/
using UnityEngine;

public class GameObjectInvoke : MonoBehaviour {

	public GameObject DynamicObjects1, DynamicObjects2, BreakableObjects, NavMesh1, NavMesh2;
	public GameObject[] AIRig;

	// Use this for initialization
	void Start () {
			
	}

	/// <summary>
	/// These methods have no callers here, so they are reached by name, for example through Invoke,
	/// SendMessage or animation events.
	/// </summary>
	void AIRigEnabled(){
		// Every entry must be assigned, because a null slot throws and stops activation of the
		// remaining rigs.
		for(var i=0;i < AIRig.Length; i++){
			AIRig[i].SetActive(true);
		}
	}
	void NavMesh1Enabled(){
		NavMesh1.SetActive (true);
	}

	void NavMesh2Enabled(){
		NavMesh2.SetActive (true);
	}

	void DynamicObjects1Func(){
		DynamicObjects1.SetActive(true);
	}

	void DynamicObjects2Func(){
		DynamicObjects2.SetActive(true);
	}

	void BreakableObjectsFunc(){
		BreakableObjects.SetActive(true);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
