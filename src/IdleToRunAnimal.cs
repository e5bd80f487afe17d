/*
 * Drives an animal's RAIN AI between random points from Refrences.AnimalRunningPoints. A target is
 * written into working memory at start and replaced whenever the animal comes within 2 units of
 * it. A player-tag trigger flag lets child front colliders skip rerouting while the player is
 * inside.
 */
using UnityEngine;
using RAIN.Core;
using System;

public class IdleToRunAnimal : MonoBehaviour
{
    private int RandomNumber;
    private Refrences Data;
    private AIRig Rig;
    [HideInInspector]
    public bool DontRunChildTrigger;
    
    void Awake()
    {
        Data = FindObjectOfType<Refrences>();
        Rig = GetComponentInChildren<AIRig>();
    }

    void Start()
    {
        GenrateRandomPath();
        // Start runs after every Awake, so Refrences has already filled Player and the point
        // arrays.
        Rig.AI.WorkingMemory.SetItem<GameObject>("Player", Data.Player);
    }

    void Update()
    {
        if (Vector3.Distance(transform.position, Data.AnimalRunningPoints[RandomNumber].transform.position) < 2f)
        {
            GenrateRandomPath();
        }
    }

    public void GenrateRandomPath()
    {
        RandomNumber = UnityEngine.Random.Range(0, Data.AnimalRunningPoints.Length);
        Rig.AI.WorkingMemory.SetItem<GameObject>("Target", Data.AnimalRunningPoints[RandomNumber]);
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
