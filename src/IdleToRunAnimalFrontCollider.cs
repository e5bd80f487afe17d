/*
 * Asks the parent IdleToRunAnimal for a new random path when the player enters this child trigger,
 * unless the parent flags the player as already inside.
 */
using UnityEngine;

public class IdleToRunAnimalFrontCollider : MonoBehaviour
{
    private IdleToRunAnimal obj;
    
    void Start()
    {
        obj = GetComponentInParent<IdleToRunAnimal>();
    }
    
    void Update()
    {
        
    }
    
    void OnTriggerEnter(Collider Collide)
    {
        if (Collide.CompareTag("Player") && !obj.DontRunChildTrigger)
        {
            obj.GenrateRandomPath();
        }
    }
}
