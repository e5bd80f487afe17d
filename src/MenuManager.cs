using UnityEngine;

public class MenuManager : SingeltonBase<MenuManager> {

	private bool skipNextMenu;

	/// <summary>
	/// Opens the menu of GameManager's game state, tagged so that it can be found again.
	/// </summary>
	public void StartMenu(){
		if(skipNextMenu){
			skipNextMenu = false;
			return;
		}
		string menuTag = Tags.LevelSelectionMenu;
		if(SingeltonBase<GameManager>.Instance.GetGameState() == GameManager.GameState.LEVELSTART){
			menuTag = Tags.LevelStart;
		}
		GameObject menu = (GameObject)Instantiate(Resources.Load("Menus/" + menuTag));
		menu.tag = menuTag;
	}

	public void SkipNextMenu(){
		skipNextMenu = true;
	}
}
