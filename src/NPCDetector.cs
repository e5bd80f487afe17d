/*
 * Trigger on the predator's jaws that kills enemies and animals it touches. It disables their
 * colliders and AI, plays death and bite animations, adds a blood effect, freezes their physics
 * and, after a short delay, parents them to the jaws. A shared isCollided flag blocks another kill
 * for 1.6 seconds. Capture decrements the mission count when the prey matches the current level
 * type.
 */
using UnityEngine;
using System.Collections;

public class NPCDetector : MonoBehaviour {
	public bool KillIt;
	/// <summary>
	/// Set on each kill and cleared by setIsCollided 1.6 seconds later; while true, OnTriggerStay
	/// ignores all prey.
	/// </summary>
	[HideInInspector] public bool isCollided;
	// Use this for initialization
	void Start () {
		KillIt = false;

	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider collide){
	}

	void OnTriggerStay(Collider collide)
	{

		// Checked on stay rather than enter, so prey already inside the trigger when the cooldown
		// ends is still caught.
		if(collide.tag == "Enemy" && !isCollided)
		{
			isCollided = true;
			Invoke("setIsCollided", 1.6f);

			transform.parent.GetComponent<Animator>().SetBool("Bite",true);

			Collider[] AllColliders = (Collider[])collide.GetComponents<Collider>();
			for(int i=0;i < AllColliders.Length; i++)
			{
				AllColliders[i].enabled = false;
			}
			if(collide.GetComponentInChildren<RAIN.Core.AIRig> ())
				collide.GetComponentInChildren<RAIN.Core.AIRig> ().transform.gameObject.SetActive (false);

			if(collide.GetComponent<Animator> ()){
				collide.GetComponent<Animator> ().SetBool ("Death", true);
			}

			// Objects whose names contain Jet or Boat get no blood splat; the splat is parented to
			// the prey at its origin.
			if (!collide.gameObject.name.Contains ("Jet") && !collide.gameObject.name.Contains ("Boat")) {
				GameObject newBloodSplat = (GameObject)Instantiate (Resources.Load ("Effects/BloodSplat"), collide.transform.position, Quaternion.identity);
			newBloodSplat.transform.parent = collide.gameObject.transform;
			newBloodSplat.transform.localPosition=Vector3.zero;
			}

			// Kinematic so physics stops moving the body before it is reparented to the jaws.
			collide.gameObject.GetComponent<Rigidbody>().isKinematic = true;
			StartCoroutine (wait (collide));

		}
		
		//animal
		if (collide.tag == "Animal" && !isCollided) 
		{
			isCollided = true;
			Invoke("setIsCollided", 1.6f);
			Collider[] AllColliders = (Collider[])collide.GetComponents<Collider>();
			for(int i=0;i < AllColliders.Length; i++)
			{
				AllColliders[i].enabled = false;
			}

			if (collide.GetComponentInChildren<RAIN.Core.AIRig> ()) {
				collide.GetComponentInChildren<RAIN.Core.AIRig> ().transform.gameObject.SetActive(false);
			}

			if (collide.GetComponent<Animator> ()) {
				collide.GetComponent<Animator> ().SetBool ("Death", true);
			}

			GameObject newBloodSplat = (GameObject)Instantiate (Resources.Load ("Effects/BloodSplat"), collide.transform.position, Quaternion.identity);
			newBloodSplat.transform.parent = collide.gameObject.transform;
			newBloodSplat.transform.localPosition=Vector3.zero;
			transform.parent.GetComponent<Animator>().SetBool("Bite",true);
			collide.gameObject.GetComponent<Rigidbody>().isKinematic = true;

			StartCoroutine (wait (collide));
		}

	}

	IEnumerator wait(Collider collide){
		// This 0.32-second delay falls inside the 1.6-second cooldown, so the next kill cannot
		// begin before this prey is attached.
		yield return new WaitForSeconds (.32f);
		MakeJawsChild (collide);
	}

	void MakeJawsChild(Collider collide){
		// The prey becomes a child of the jaws and sits at their origin.
		collide.transform.parent = transform;
		collide.transform.localPosition = new Vector3 (0, 0, 0);
		
		if(Constants.currentLevelType.Equals(Constants.LevelType.HUMAN_KILLING) && collide.tag.Equals("Enemy"))
		{
			Variables.currentMissionCount--;																
			collide.transform.localRotation = Quaternion.Euler(90,0,collide.transform.localRotation.eulerAngles.z);
		}
		if(Constants.currentLevelType.Equals(Constants.LevelType.ANIMAL_KILLING) && collide.tag.Equals("Animal"))
		{
			Variables.currentMissionCount--;
			collide.transform.localRotation = Quaternion.Euler(0,270,collide.transform.localRotation.eulerAngles.z);
		}
		// Clearing the tag stops later trigger checks from treating the carried prey as Enemy or
		// Animal again.
		collide.gameObject.tag = "Untagged";
		
	}

	void setIsCollided(){
		isCollided = false;
	}
}
