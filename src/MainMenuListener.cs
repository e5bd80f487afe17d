/*
 * Moves the main camera to cameraTarget's position over two seconds through iTween hashtable
 * arguments.
 */
using UnityEngine;
using System.Collections;

public class MainMenuListener : MonoBehaviour {

	public Transform cameraTarget;

	public void TweenCamera(){
		Hashtable iTweenArgs = new Hashtable();
		iTweenArgs.Add("position", cameraTarget.position);
		iTweenArgs.Add("time", 2);
		iTween.MoveTo(Camera.main.gameObject, iTweenArgs);
	}
}
