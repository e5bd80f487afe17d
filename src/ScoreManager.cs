/*
 * Awards points when a named object is hit or collected: a fixed table of exact object names maps
 * each one to a point value. On a match, the method shows a "+ N Points" popup, adds N to the
 * stored total score, saves it and updates the HUD points label.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour 
{
	public static void AddScore(GameObject obj)
	{
		// Found before the name check, so an object tagged Tags.manager must exist on every call,
		// even for names that earn nothing.
		ScoreEventManager scoreManager = GameObject.FindWithTag (Tags.manager).GetComponent<ScoreEventManager> ();
		int targetScore = 0;
		bool setText = false;

		// The match is exact and case-sensitive, so "bottle" or a name with any suffix, such as
		// the one Instantiate adds, earns nothing.
		if (obj.name.Equals ("Botella")) 
		{
			targetScore = 20;
			setText = true;
		}
		else if (obj.name.Equals ("bottiglia")) 
		{
			targetScore = 50;
			setText = true;
		}
		else if (obj.name.Equals ("Bottle")) 
		{
			targetScore = 10;
			setText = true;
		}
		else if (obj.name.Equals ("WineBottle")) 
		{
			targetScore = 30;
			setText = true;
		}
		else if (obj.name.Equals ("BowlA")) 
		{
			targetScore = 30;
			setText = true;
		}
		else if (obj.name.Equals ("DinnerBowl")) 
		{
			targetScore = 100;
			setText = true;
		}
		else if (obj.name.Equals ("GlassA")) 
		{
			targetScore = 5;
			setText = true;
		}
		else if (obj.name.Equals ("GlassB")) 
		{
			targetScore = 5;
			setText = true;
		}
		else if (obj.name.Equals ("Jug")) 
		{
			targetScore = 100;
			setText = true;
		}
		else if (obj.name.Equals ("Vase")) 
		{
			targetScore = 20;
			setText = true;
		}
		else if (obj.name.Equals ("VasoA")) 
		{
			targetScore = 40;
			setText = true;
		}
		else if (obj.name.Equals ("VasoB")) 
		{
			targetScore = 500;
			setText = true;
		}
		else if (obj.name.Equals ("VasoC")) 
		{
			targetScore = 30;
			setText = true;
		}
		else if (obj.name.Equals ("Rat")) 
		{
			targetScore = 100;
			setText = true;
		}

		// Only a match gets here; any other name leaves the score and UI untouched.
		if (setText) 
		{
			setText = false;
			GameObject.FindWithTag(Tags.lbl_EventDescription).GetComponent<UnityEngine.UI.Text>().text = "+ " + targetScore.ToString() + " Points";

			GameObject.FindWithTag(Tags.bg_Event).GetComponent<CanvasGroup>().alpha = 1;
			scoreManager.HideScore();
			
			// Example: a total of 120 and a "VasoB" hit give 620, and Save runs before the HUD
			// label changes.
			UserPrefs.totalScore = UserPrefs.totalScore + targetScore;
			UserPrefs.Save();
			
			GameObject.FindWithTag(Tags.hudPoints).GetComponent<UnityEngine.UI.Text>().text = UserPrefs.totalScore.ToString();
		}
	}
}
