/*
 * Keeps the current sound state and game state as a pair. ChangeState stores both before it calls
 * PlaySound on the SoundManager singleton. SubtractCoins lowers the in-memory coin total with no
 * floor and without saving.
 */
using UnityEngine;

public class GameManager : SingeltonBase<GameManager> {

	public enum SoundState {
		BUTTONCLICKSOUND,
		MUTESOUND,
		UNMUTESOUND,
		MUTEMUSIC,
		UNMUTEMUSIC,
		LEVELUPSOUND,
		QUESTCOMPLETIONSOUND,
		PLAYERRUNSOUND,
		PLAYERATTACKSOUND,
		DIGSOUND,
		WATERSPLASHSOUND,
		HITSOUND,
		UPGRADESOUND,
		THUNDERSOUND,
		PLAYERSCREAM,
		JUMPSPLASHSOUND,
		RUNSOUND,
		MENUSOUND,
		GAMEPLAYSOUND
	}

	public enum GameState {
		LEVELSELECTIONMENU,
		LEVELSTART
	}

	private SoundState soundState;
	private GameState gameState;

	public void ChangeState(SoundState soundState, GameState gameState){
		this.soundState = soundState;
		this.gameState = gameState;
		SingeltonBase<SoundManager>.Instance.PlaySound();
	}

	public SoundState GetSoundState(){
		return soundState;
	}

	public GameState GetGameState(){
		return gameState;
	}

	public void SubtractCoins(int coins){
		UserPrefs.totalCoins -= coins;
	}
}
