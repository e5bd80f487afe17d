/*
 * Checks the score banner and HUD, the RewardManager unlock and coin flows, free mode, and the
 * wolf selection screen. Tests set static UserPrefs fields, call the menu code, then advance the
 * engine and read back UserPrefs, PlayerPrefs and tagged objects. Rewards and AssertReopened share
 * the reward setup, and the check that a menu came back with a click sound.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void BrokenObjectsScoreByNameAndShowTheBannerForTwoSeconds()
	{
		Hud();
		UserPrefs.totalScore = 40;
		// Gravel scores nothing and leaves the banner hidden. A vase adds 20, shows the banner,
		// and saves the total of 60 to PlayerPrefs and the HUD.
		ScoreManager.AddScore(Make("Gravel"));
		Assert.Equal(0f, Tagged<CanvasGroup>("bg_Event").alpha);
		Assert.Equal(40, UserPrefs.totalScore);

		ScoreManager.AddScore(Make("Vase"));
		Assert.Equal("+ 20 Points", Tagged<Text>("lbl_EventDescription").text);
		Assert.Equal(1f, Tagged<CanvasGroup>("bg_Event").alpha);
		Assert.Equal(60, UserPrefs.totalScore);
		Assert.Equal(60, PlayerPrefs.GetInt("totalScore"));
		Assert.Equal("60", Tagged<Text>("lbl_PointsHUD").text);
		EngineHost.Run(1f);
		// A second vase at 1 s restarts the 2 s banner: it is still shown at 2.9 s and hidden at
		// 3.1 s.
		ScoreManager.AddScore(Make("Vase"));
		EngineHost.Run(1.9f);
		Assert.Equal(1f, Tagged<CanvasGroup>("bg_Event").alpha);
		EngineHost.Run(0.2f);
		Assert.Equal(0f, Tagged<CanvasGroup>("bg_Event").alpha);
	}

	[Fact]
	public void RatRunEventShowsItsBannerForFourSeconds()
	{
		Hud();
		ScoreManager.AddScore(Make("Vase"));
		EngineHost.Run(1f);
		// The rat event at 1 s overrides the vase's 2 s banner and keeps it up for 4 s: shown at
		// 4.9 s, hidden at 5.1 s.
		ScoreEventManager.Instance.ratRunEvent();
		Assert.Matches("CATCH THE .*RAT", Tagged<Text>("lbl_EventDescription").text);
		Assert.Equal(1f, Tagged<CanvasGroup>("bg_Event").alpha);
		EngineHost.Run(3.9f);
		Assert.Equal(1f, Tagged<CanvasGroup>("bg_Event").alpha);
		EngineHost.Run(0.2f);
		Assert.Equal(0f, Tagged<CanvasGroup>("bg_Event").alpha);
	}

	/// <summary>
	/// Episode 2 uses array slot 1, saved under "unlockLevels2". The SoundManager is there for the
	/// click-sound check, and the tagged menu is what gets reopened.
	/// </summary>
	RewardManager Rewards(int unlocked)
	{
		Sound();
		Make("LevelSelectionMenu", null, "LevelSelectionMenu");
		UserPrefs.currentEpisode = 2;
		UserPrefs.unlockLevelsArrays[1] = unlocked;
		return Make("Rewards").AddComponent<RewardManager>();
	}

	static void AssertReopened(string menuTag)
	{
		EngineHost.Frame();
		// After one frame the menu found by its tag is a fresh clone, and the first one-shot
		// played is the click sound.
		Assert.Equal(menuTag + "(Clone)", GameObject.FindWithTag(menuTag).name);
		Assert.Equal("buttonClickSound", SingeltonBase<SoundManager>.Instance.gamePlayEffectsSource.oneShots[0].name);
	}

	[Fact]
	public void AnAdUnlocksTheNextLevelAndReopensLevelSelection()
	{
		RewardManager rewards = Rewards(4);
		Variables.isLevelSkippedFromGameplay = false;
		// Four unlocked levels become 5 in both memory and PlayerPrefs.
		rewards.AdBasedUnlockLevel();
		Assert.Equal(5, UserPrefs.unlockLevelsArrays[1]);
		Assert.Equal(5, PlayerPrefs.GetInt("unlockLevels2"));
		AssertReopened(Tags.LevelSelectionMenu);
	}

	[Fact]
	public void AnAdSkippedFromGameplayStillFindsTheClosingFailPanelAndStartsTheNextLevel()
	{
		RewardManager rewards = Rewards(4);
		GameObject fail = Make("LevelFail", null, "LevelFail");
		fail.AddComponent<LevelFailListener>();
		UserPrefs.currentLevel = 7;
		Variables.isLevelSkippedFromGameplay = true;
		// When skipped from gameplay, the current level goes from 7 to 8 and LevelStart opens. The
		// fail panel is destroyed, and no level selection menu is left.
		rewards.AdBasedUnlockLevel();
		Assert.Equal(8, UserPrefs.currentLevel);
		AssertReopened(Tags.LevelStart);
		Assert.False(fail);
		Assert.Null(GameObject.FindWithTag("LevelSelectionMenu"));
	}

	[Fact]
	public void CoinsUnlockALevelForFiftyAndAnAdAwardsTwoHundred()
	{
		RewardManager rewards = Rewards(1);
		Make("lbl_Coins", null, "lbl_CoinsSelectionMenu").AddComponent<Text>();
		UserPrefs.totalCoins = 120;
		// The unlock costs 50 of the 120 coins, leaving 70. awardCoins then adds 200 for 270,
		// shown on the coins label.
		rewards.CurrencyBasedUnlockLevel();
		Assert.Equal(2, UserPrefs.unlockLevelsArrays[1]);
		Assert.Equal(70, PlayerPrefs.GetInt("totalCoins"));
		AssertReopened(Tags.LevelSelectionMenu);

		rewards.awardCoins();
		Assert.Equal(270, UserPrefs.totalCoins);
		Assert.Equal("270", Tagged<Text>("lbl_CoinsSelectionMenu").text);
	}

	[Fact]
	public void FreeModeSkipsTheNextMenuAndTweensTheMainMenuCamera()
	{
		GameObject camera = Make("Camera", null, "MainCamera");
		camera.AddComponent<Camera>();
		var listener = Make("Listener", Make("MainMenu", null, "MainMenu")).AddComponent<MainMenuListener>();
		listener.cameraTarget = At(Make("Target"), 0f, 10f, 20f).transform;
		var output = new System.IO.StringWriter();
		System.IO.TextWriter stdout = System.Console.Out;
		// Console output is captured to check the printed mode line, then restored right after the
		// call.
		System.Console.SetOut(output);
		Make("Rewards").AddComponent<RewardManager>().unlockFreeMode();
		System.Console.SetOut(stdout);
		Assert.Contains("ModeSelection:FreeMode", output.ToString());
		Assert.Equal(Variables.ModeType.FREEMODE, Variables.currentModeType);
		// By 2.1 s the main camera has reached the target at (0, 10, 20). In free mode StartMenu
		// then opens no level selection.
		EngineHost.Run(2.1f);
		Assert.Equal(new Vector3(0f, 10f, 20f), camera.transform.position);
		SingeltonBase<MenuManager>.Instance.StartMenu();
		EngineHost.Frame();
		Assert.Null(GameObject.FindWithTag(Tags.LevelSelectionMenu));
	}

	GameObject Wolf(int index, float x, float z)
	{
		// Tagged Player with a collider so a mouse press can pick it.
		GameObject wolf = At(Make("Wolf_" + index, null, "Player"), x, 0f, z);
		wolf.AddComponent<Animator>();
		wolf.AddComponent<BoxCollider>();
		return wolf;
	}

	[Fact]
	public void ClickingAnotherWolfSwapsItWithTheOneInFront()
	{
		Make("Camera", null, "MainCamera").AddComponent<Camera>();
		GameObject screen = Make("WolfSelection");
		screen.SetActive(false);
		var selection = screen.AddComponent<WolfSelectionScript>();
		selection.camViewPos = At(Make("CamView"), 0f, 0f, 5f);
		selection.camPos = At(Make("CamPos"), 0f, 0f, -10f);
		selection.WolfPositions = new[] { At(Make("Slot0"), 0f, 0f, 10f), At(Make("Slot1"), 4f, 0f, 10f), At(Make("Slot2"), -4f, 0f, 10f) };
		selection.RespawnPositions = new[] { At(Make("Respawn0"), 0f, 0f, 30f), At(Make("Respawn1"), 0f, 0f, 30f), At(Make("Respawn2"), 0f, 0f, 30f) };
		screen.SetActive(true);
		GameObject[] wolves = { Wolf(1, 0f, 50f), Wolf(2, 0f, 60f), Wolf(3, 0f, 70f) };
		GameObject menu = Make("PlayerSelectionMenu", null, "PlayerSelectionMenu");
		menu.SetActive(false);
		var listener = menu.AddComponent<PlayerSelectionListener>();
		listener.playerName = menu.AddComponent<Text>();
		listener.playerDescription = Make("Description", menu).AddComponent<Text>();
		menu.SetActive(true);
		UserPrefs.playerID = 0;
		EngineHost.Frame();
		// With playerID 0, wolf 1 starts at the camera view point (0, 0, 5) and wolf 2 in Slot1.
		Assert.Equal(new Vector3(0f, 0f, 5f), wolves[0].transform.position);
		Assert.Equal(new Vector3(4f, 0f, 10f), wolves[1].transform.position);

		// This press picks the wolf in Slot1: the id becomes 1, is saved, and the name and
		// description come from index 1.
		EngineHost.PressMouse(new Vector3(607.8f, 300f, 0f));
		EngineHost.Frame();
		Assert.Equal(1, UserPrefs.playerID);
		Assert.Equal(1, PlayerPrefs.GetInt("playerID"));
		Assert.Equal(Constants.PLAYER_NAME[1], listener.playerName.text);
		Assert.Equal(Constants.PLAYER_DESCRIPTION[1], listener.playerDescription.text);
		EngineHost.Run(2.4f);
		Assert.NotNull(GameObject.Find("WolfSelectionSmokeEffect(Clone)"));
		Assert.InRange(wolves[0].transform.position.z, 10f, 30f);
		// A press during the swap is ignored, so the id stays 1.
		EngineHost.PressMouse(new Vector3(192.2f, 300f, 0f));
		EngineHost.Frame();
		Assert.Equal(1, UserPrefs.playerID);

		EngineHost.Run(2f);
		// By 4.4 s the chosen wolf is in front and the old one sits at Slot0. The same press point
		// that was ignored mid-swap now picks id 2.
		Assert.Equal(new Vector3(0f, 0f, 5f), wolves[1].transform.position);
		Assert.Equal(new Vector3(0f, 0f, 10f), wolves[0].transform.position);
		EngineHost.PressMouse(new Vector3(192.2f, 300f, 0f));
		EngineHost.Frame();
		Assert.Equal(2, UserPrefs.playerID);
	}
}
