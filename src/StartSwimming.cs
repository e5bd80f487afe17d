using UnityEngine;

public class StartSwimming : MonoBehaviour
{
    // Enabled when the rider is thrown off the jet ski.
    void OnEnable()
    {
        GetComponentInChildren<Animator>().SetBool("Swim", true);
    }
}
