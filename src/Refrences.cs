/*
 * Scene-wide lookup that, in Awake, finds the player by tag and copies the children of three
 * parent transforms into the running-point, animal-point and jet-ski-point arrays. The AI scripts
 * pick their random targets from these arrays.
 */
using UnityEngine;

public class Refrences : MonoBehaviour
{
    [HideInInspector]
    public GameObject Player;
    public Transform RunningPointsParent;
	public Transform AnimalRunningPointsParent;
    public Transform JetSkiMovePointsParent;
    [HideInInspector]
    public GameObject[] RunningPoints;
	[HideInInspector]
	public GameObject[] AnimalRunningPoints;
    public GameObject[] JetSkiMovePoints;
    void Awake()
    {
        // Only the first object found with the Player tag is stored.
        Player = GameObject.FindGameObjectWithTag("Player");
        RunningPoints = new GameObject[RunningPointsParent.childCount];
        for(var i = 0; i < RunningPointsParent.childCount; i++)
        {
            RunningPoints[i] = RunningPointsParent.GetChild(i).gameObject;
        }
        // Each array is filled before its DetachChildren call, because detaching leaves the parent
        // with no children to read.
        RunningPointsParent.DetachChildren();
		AnimalRunningPoints = new GameObject[AnimalRunningPointsParent.childCount];
		for(var i = 0; i < AnimalRunningPointsParent.childCount; i++)
		{
			AnimalRunningPoints[i] = AnimalRunningPointsParent.GetChild(i).gameObject;
		}
		AnimalRunningPointsParent.DetachChildren();

        JetSkiMovePoints = new GameObject[JetSkiMovePointsParent.childCount];
        for (int i = 0; i < JetSkiMovePointsParent.childCount; i++)
        {
            JetSkiMovePoints[i] = JetSkiMovePointsParent.GetChild(i).gameObject;
        }
        JetSkiMovePointsParent.DetachChildren();
    }

    // Update is called once per frame
    void Update ()
    {
		
    }

	void OnDrawGizmos()
	{
	}
}
