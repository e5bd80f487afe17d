/*
 * Shows and hides a HUD event banner by setting its CanvasGroup alpha, and writes rich-text event
 * messages into it. Start hides the banner, and each event shows it and schedules a timed hide.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreEventManager : SingletonForScripts<ScoreEventManager> {

	private const float eventPanelTime = 4.0f;
	public CanvasGroup eventCanvasGroup;
	public Text eventText;
		
	void Start () {
		eventCanvasGroup = GameObject.FindWithTag("bg_Event").GetComponent<CanvasGroup>();
		eventText = GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>();
		hideEventPanel();
	}
		
	public void showEventPanel(){
		eventCanvasGroup = GameObject.FindWithTag("Hud").transform.FindChild("TopCenter").FindChild("bg_Event").GetComponent<CanvasGroup>();
		eventCanvasGroup.alpha = 1f;
	}
	public void HideScore()
	{
		// Cancelling first leaves only one pending hide, so a new call restarts the two-second
		// countdown instead of stacking timers.
		CancelInvoke("hideEventPanel");
		Invoke("hideEventPanel",2.0f);
	}

	public void hideEventPanel(){
		eventCanvasGroup = GameObject.FindWithTag("Hud").transform.FindChild("TopCenter").FindChild("bg_Event").GetComponent<CanvasGroup>();
		eventCanvasGroup.alpha = 0f;
	}
		
	public void ratRunEvent(){
		showEventPanel();
		GameObject.FindWithTag("lbl_EventDescription").GetComponent<Text>().text = "<size=40><color=red>CATCH THE </color></size><size=70><color=yellow>RAT</color></size>";
		CancelInvoke("hideEventPanel");
		Invoke ("hideEventPanel", eventPanelTime);
	}
		
}
