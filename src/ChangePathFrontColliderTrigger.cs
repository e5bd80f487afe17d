/*
 * Child trigger that makes the parent RandomTargetSelection pick a new running point when the
 * player enters, unless the player is already inside the parent trigger.
 */
using UnityEngine;

public class ChangePathFrontColliderTrigger : MonoBehaviour
{
    private RandomTargetSelection obj;
    
    void Awake()
    {
        obj = GetComponentInParent<RandomTargetSelection>();
    }
    
    void Update()
    {
        
    }
    
    void OnTriggerEnter(Collider Collide)
    {
        if (Collide.CompareTag("Player") && !obj.DontRunChildTrigger)
        {
            Debug.Log("PathChanged");
            obj.GenerateRandomNumber();
        }
    }
}
