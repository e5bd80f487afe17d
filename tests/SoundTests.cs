/*
 * Checks that SoundManager's four audio sources follow the saved sound preference at startup and
 * GameManager's sound states afterwards. Also covers which clips reach the effects source and when
 * the run loop is started or reset.
 */
using UnityEngine;
using Xunit;

public class SoundTests : SceneTest
{
	/// <summary>
	/// Fixed order: the manager's own music source, then background, effects and run; the mute
	/// arrays are compared by this index.
	/// </summary>
	static AudioSource[] Sources(SoundManager sound)
	{
		return new[] { sound.GetComponent<AudioSource>(), sound.BackgroundSoundSource, sound.gamePlayEffectsSource, sound.runSoundSource };
	}

	[Fact]
	public void SoundFollowsTheSavedMuteStateAndTheGameManagersSoundState()
	{
		// With the preference off, every source is already muted on activation, before any frame.
		UserPrefs.isSound = false;
		SoundManager sound = Sound();
		Assert.All(Sources(sound), s => Assert.True(s.mute));
		EngineHost.Frame();
		Assert.Equal("gamePlayBGSound", sound.BackgroundSoundSource.clip.name);
		Assert.True(sound.BackgroundSoundSource.isPlaying);

		GameManager manager = SingeltonBase<GameManager>.Instance;
		manager.ChangeState(GameManager.SoundState.UNMUTESOUND, GameManager.GameState.LEVELSTART);
		Assert.All(Sources(sound), s => Assert.False(s.mute));
		// Button-click plays its clip once, human 1 gives woman and collectible 3 gives gem, while
		// human 7 adds nothing.
		manager.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND, GameManager.GameState.LEVELSTART);
		sound.playHumanSound(1);
		sound.playCollectibleSound(3);
		sound.playHumanSound(7);
		Assert.Equal(new[] { "buttonClickSound", "woman", "gem" }, sound.gamePlayEffectsSource.oneShots.ConvertAll(c => c.name));

		sound.setGameLevelSounds(GameManager.SoundState.MENUSOUND);
		Assert.True(sound.GetComponent<AudioSource>().isPlaying);
		sound.setGameLevelSounds(GameManager.SoundState.GAMEPLAYSOUND);
		Assert.False(sound.GetComponent<AudioSource>().isPlaying);
		Assert.True(sound.BackgroundSoundSource.isPlaying);
	}

	[Fact]
	public void GameplayMusicStartsWithoutDualSoundAndMutingSparesWhatItShould()
	{
		UserPrefs.isSound = true;
		SoundManager sound = Sound();
		// With dual sound off, background music waits for an explicit gameplay request.
		sound.isDualSound = false;
		EngineHost.Frame();
		Assert.False(sound.BackgroundSoundSource.isPlaying);
		sound.setGameLevelSounds(GameManager.SoundState.GAMEPLAYSOUND);
		Assert.True(sound.BackgroundSoundSource.isPlaying);

		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.MUTEMUSIC, GameManager.GameState.LEVELSTART);
		// MUTEMUSIC mutes only the music source; muteMusicExceptEffectSource then mutes all but
		// effects.
		Assert.Equal(new[] { true, false, false, false }, System.Array.ConvertAll(Sources(sound), s => s.mute));
		sound.muteMusicExceptEffectSource();
		Assert.Equal(new[] { true, true, false, true }, System.Array.ConvertAll(Sources(sound), s => s.mute));
	}

	[Fact]
	public void TheRunLoopIsNotRestartedWhilePlaying()
	{
		SoundManager sound = Sound();
		sound.playRunSound();
		Assert.Equal("playerRunSound", sound.runSoundSource.clip.name);
		// While the loop plays, another call keeps the swapped clip; only after stopping does it
		// set the run clip again.
		sound.runSoundSource.clip = sound.rainSound;
		sound.playRunSound();
		Assert.Equal("rainSound", sound.runSoundSource.clip.name);
		sound.stopRunSound();
		sound.playRunSound();
		Assert.Equal("playerRunSound", sound.runSoundSource.clip.name);
	}
}
