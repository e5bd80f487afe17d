/*
 * Initializes wolf selection on Start and shows the name and description Constants holds for a
 * player index.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerSelectionListener : MonoBehaviour {

	public Text playerName;
	public Text playerDescription;

	void Start () {
		WolfSelectionScript.instance.Init();
	}

	public void SetStats(int playerID){
		playerName.text = Constants.PLAYER_NAME[playerID];
		playerDescription.text = Constants.PLAYER_DESCRIPTION[playerID];
	}
}
