/*
 * Steers a jet ski's RAIN AI between random points from Refrences.JetSkiMovePoints, choosing a new
 * one each time it comes within 2 units of the current one. When the player collides with the ski,
 * the rider child is detached, its AI object is activated and its swimming and physics are turned
 * on. A second later the ski's own AI rig is disabled.
 */
using UnityEngine;
using RAIN.Core;

public class Jet_Ski_Move : MonoBehaviour
{
    private Animator anim;
    private Refrences Data;
    private int RandomNumber;
    private AIRig Rig;
    private bool OnLand;
    public GameObject CharacterChild;
    public GameObject CharacterAI;
    
    void Awake()
    {
        Data = FindObjectOfType<Refrences>();
        anim = GetComponent<Animator>();
        Rig = GetComponentInChildren<AIRig>();
    }
    
    void Start()
    {
        GenrateRandomPath();
    }
    
    void Update()
    {
        if (Vector3.Distance(transform.position, Data.JetSkiMovePoints[RandomNumber].transform.position) < 2f)
        {
            GenrateRandomPath();
        }
    }
    
    public void GenrateRandomPath()
    {
        RandomNumber = UnityEngine.Random.Range(0, Data.JetSkiMovePoints.Length);
        Rig.AI.WorkingMemory.SetItem<GameObject>("Target", Data.JetSkiMovePoints[RandomNumber]);
    }
    
    void OnCollisionEnter(Collision collide)
    {
        if (collide.transform.CompareTag("Player"))
        {
            Invoke("Stop_Ski", 1f);
            // Detached so the rider, once non-kinematic, moves under physics independently of the
            // ski.
            CharacterChild.transform.parent = null;
            CharacterAI.SetActive(true);
            CharacterChild.GetComponent<StartSwimming>().enabled = true;
            CharacterChild.GetComponent<Rigidbody>().isKinematic = false;

                    
            
        }
    }
    
    void Stop_Ski()
    {
        Rig.enabled = false;
    }
}
