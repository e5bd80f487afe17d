/*
 * Clicking the object gives it an upward, forward impulse and plays its second AudioSource.
 */
using UnityEngine;

public class iwasiRigid : MonoBehaviour {

	public bool mizuwoeta;
	
	void OnMouseDown () {
		Rigidbody theRigidbody = GetComponent<Rigidbody>();
		theRigidbody.AddForce(Vector3.up * 5f + Vector3.forward * 2f,ForceMode.Impulse);

		GetComponents<AudioSource>()[1].Play();
	}
	
	
}
