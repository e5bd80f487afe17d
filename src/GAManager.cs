/******************************************************************************
* Game analytics: the analytics service these design events would be reported
* to is not rebuilt here, so each event is written to the log.
* ****************************************************************************/
using UnityEngine;

public class GAManager : SingeltonBase<GAManager> {

	public void LogDesignEvent(string eventName){
		Debug.Log("Design event: " + eventName);
	}
}
