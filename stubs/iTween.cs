// Small replacement for the iTween tweening script: MoveTo moves an object to "position" over "time"
// seconds, frame by frame, then sends the "oncomplete" message to "oncompletetarget".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from;
	Vector3 to;
	float duration;
	float elapsed;
	string oncomplete;
	GameObject oncompletetarget;

	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.from = target.transform.position;
		tween.to = (Vector3)args["position"];
		tween.duration = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
		tween.oncomplete = (string)args["oncomplete"];
		tween.oncompletetarget = (GameObject)args["oncompletetarget"] ?? target;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		transform.position = Vector3.Lerp(from, to, duration > 0f ? elapsed / duration : 1f);
		if (elapsed < duration)
			return;
		Destroy(this);
		if (oncomplete != null)
			oncompletetarget.SendMessage(oncomplete);
	}
}
