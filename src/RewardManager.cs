/*
 * Grants level unlocks, free mode and coins, then refreshes the UI. Each unlock raises the
 * unlocked-level count for the current episode and saves UserPrefs. It then removes the open menu
 * objects by tag and returns control to the level selection menu or the next level.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardManager : SingletonForScripts<RewardManager> {

	//Ad based unlock levels
	public void AdBasedUnlockLevel(){

		// currentEpisode is used as 1-based, so episode 1 increments element 0.
		UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1]++;
		UserPrefs.Save();
		
		if(GameObject.FindWithTag("LevelSelectionMenu")){
			Destroy(GameObject.FindWithTag("LevelSelectionMenu"));
		}
		if(GameObject.FindWithTag("LevelFail")){
			Destroy(GameObject.FindWithTag("LevelFail"));
		}
		if(Variables.isLevelSkippedFromGameplay){
			// Destroy takes effect at the end of the frame, so the LevelFail object removed above
			// can still be found here.
			GameObject.FindGameObjectWithTag("LevelFail").GetComponent<LevelFailListener>().NextLevel();
		}else{
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND ,GameManager.GameState.LEVELSELECTIONMENU);
			SingeltonBase<MenuManager>.Instance.StartMenu ();
		}
	}
	//Currency based unlock levels
	public void CurrencyBasedUnlockLevel(){
		
		UserPrefs.unlockLevelsArrays[UserPrefs.currentEpisode - 1]++;
		SingeltonBase<GameManager>.Instance.SubtractCoins(50);
		UserPrefs.Save();

		if(GameObject.FindWithTag("LevelSelectionMenu")){
			Destroy(GameObject.FindWithTag("LevelSelectionMenu"));
		}
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELSELECTIONMENU);
		SingeltonBase<MenuManager>.Instance.StartMenu ();
	}

	public void unlockFreeMode(){

		SingeltonBase<GAManager>.Instance.LogDesignEvent("ModeSelection:FreeMode");
		Variables.currentModeType = Variables.ModeType.FREEMODE;
		SingeltonBase<MenuManager>.Instance.SkipNextMenu();
		if(GameObject.FindGameObjectWithTag("MainMenu")){
			GameObject.FindGameObjectWithTag("MainMenu").GetComponentInChildren<MainMenuListener>().TweenCamera();
		}
	}
	public void awardCoins(){
		// For example, 350 coins become 550 and are saved before the label shows the new total.
		UserPrefs.totalCoins += 200;
		UserPrefs.Save();
		if(GameObject.FindGameObjectWithTag("lbl_CoinsSelectionMenu")){
			GameObject.FindGameObjectWithTag("lbl_CoinsSelectionMenu").GetComponent<Text>().text = UserPrefs.totalCoins.ToString();
		}
	}
}
