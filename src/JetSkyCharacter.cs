/*
 * Controls a rider's RAIN AI once it leaves the jet ski. Hitting water starts the swim animation,
 * picks a running point and flags the AI as under attack. Touching land enables movement, after
 * which each arrival within 2 units of the target picks another point from
 * Refrences.RunningPoints.
 */
using UnityEngine;
using RAIN.Core;

public class JetSkyCharacter : MonoBehaviour
{
    public Animator Anim;
    private bool MovementActive;
    private Refrences Data;
    private int RandomNumber;
    public AIRig Rig;

    void Start()
    {
        Data = FindObjectOfType<Refrences>();
        MovementActive = false;
        GenerateRandomNumber();
    }


    void Update()
    { 
        // Rerouting starts only after land contact; until then the target set on water contact
        // stays.
        if (MovementActive && Vector3.Distance(transform.position, Data.RunningPoints[RandomNumber].transform.position) < 2f)
        {
            GenerateRandomNumber();
        }
    }
    
    void OnCollisionEnter(Collision collide)
    {
        if (collide.gameObject.CompareTag("Water"))
        {
            Anim.SetBool("Swim", true);
            GenerateRandomNumber();
            Rig.AI.WorkingMemory.SetItem<bool>("UnderAttack", true);
        }
        
        if (collide.gameObject.CompareTag("Land"))
        {
            Rig.AI.WorkingMemory.SetItem<bool>("OnLand", true);
            MovementActive = true;
        }
    }
    
    public void GenerateRandomNumber()
    {
        RandomNumber = UnityEngine.Random.Range(0, Data.RunningPoints.Length);
        Rig.AI.WorkingMemory.SetItem<GameObject>("Target", Data.RunningPoints[RandomNumber]);
    }
}
