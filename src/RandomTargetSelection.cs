/*
 * Keeps an NPC's RAIN AI running to random points from Refrences.RunningPoints, storing each one
 * under TargetRun and choosing again within 5 units of it. Its player trigger sets
 * DontRunChildTrigger, which child front colliders check before forcing a reroute.
 */
using UnityEngine;
using RAIN.Core;

public class RandomTargetSelection : MonoBehaviour {
    public bool CheckPath;
	private AIRig ai;
	private int RandomNumber;
	private Refrences Data;
    [HideInInspector]
    public bool DontRunChildTrigger;

	void Awake(){
		Data = Object.FindObjectOfType<Refrences>();
        ai = gameObject.GetComponentInChildren<AIRig>();
	}


	// Use this for initialization
	void Start () {
        GenerateRandomNumber();
	}
	
	
	// Update is called once per frame
	void Update () {
        if (Vector3.Distance(transform.position, Data.RunningPoints[RandomNumber].transform.position) < 5f)
        {
            GenerateRandomNumber();
        }
    }

    public void GenerateRandomNumber()
    {
        RandomNumber = UnityEngine.Random.Range(0, Data.RunningPoints.Length);

        // Without an AIRig among the children the index still changes, but no target is stored.
        if(ai)ai.AI.WorkingMemory.SetItem<GameObject>("TargetRun", Data.RunningPoints[RandomNumber]);
        
    }

    void OnTriggerEnter(Collider Collide)
    {
		if (Collide.CompareTag("Player"))
        {
            DontRunChildTrigger = true;
        }
    }

    void OnTriggerExit(Collider Collide)
    {
		if (Collide.CompareTag("Player"))
        {
            DontRunChildTrigger = false;
        }
    }
}
