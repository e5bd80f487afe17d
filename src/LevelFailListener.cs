/*
 * Moves on a level: saves the incremented level number, sets LEVELSTART with a click sound, then
 * opens the menu.
 */
using UnityEngine;

public class LevelFailListener : MonoBehaviour {

	public void NextLevel(){
		UserPrefs.currentLevel++;
		UserPrefs.Save();
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELSTART);
		SingeltonBase<MenuManager>.Instance.StartMenu();
	}
}
