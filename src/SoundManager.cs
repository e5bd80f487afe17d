/*
 * Plays menu music, gameplay background music, run audio and one-shot effects through four audio
 * sources: the AudioSource on this object for menu music, BackgroundSoundSource, runSoundSource
 * and gamePlayEffectsSource. Awake applies the saved sound setting and Start loads the gameplay
 * background clip. Other code triggers sounds either directly or by setting GameManager's sound
 * state and calling PlaySound. The mute and unmute methods switch different subsets of the four
 * sources.
 */
using UnityEngine;

public class SoundManager : SingeltonBase<SoundManager> { 

	//Sound Effect Clips
	public AudioClip levelUpSound;
	public AudioClip buttonClickSound;
	public AudioClip menuBGSound;
	public AudioClip gamePlayBGSound;
	public AudioClip questCompletionSound;
	public AudioClip questFailSound;
	public AudioClip upgradeSound;
	public AudioClip playerScream;
	public AudioClip nightBGSound;
	public AudioClip thunderSound;
	public AudioClip rainSound;
	public AudioClip playerRunSound;
	public AudioClip attackSound;
	public AudioClip waterSplashSound;
	public AudioClip hitSound;
	public AudioClip jumpSplashSound;

	public AudioClip man;
	public AudioClip woman;
	public AudioClip dolphin;
	public AudioClip shooterSound;
	public AudioClip coin1;
	public AudioClip coin2;
	public AudioClip coin3;
	public AudioClip gem;
	public AudioClip boatHitSound;

	public AudioSource gamePlayEffectsSource;
	/// <summary>
	/// When true, gameplay background music starts as soon as Start runs; when false, the same clip
	/// is only assigned and waits for PlayGamePlaySound.
	/// </summary>
	public bool isDualSound = true;
	public AudioSource BackgroundSoundSource;
	public AudioSource runSoundSource;

	private bool isGamePlaySound;

	public override void Awake(){
		// Singleton registration runs first, then the mute state of all four sources is set from
		// UserPrefs.isSound.
		base.Awake();

		if(UserPrefs.isSound == false){
			MuteSound();
		}else{
			UnMuteSound();
		}
	}

	void Start () {
		DontDestroyOnLoad(this);
		if(isDualSound){
			BackgroundSoundSource.clip = gamePlayBGSound;
			BackgroundSoundSource.Play();
            isGamePlaySound=false;
		}else{
			BackgroundSoundSource.clip = gamePlayBGSound;
			isGamePlaySound=true;
		}
	}

    public void playHumanSound(int soundEffectID)
    {
        // ID 0 plays the male clip and 1 the female clip; any other ID plays nothing.
        switch (soundEffectID)
        {
            case 0:
                gamePlayEffectsSource.PlayOneShot(man);
                break;
            case 1:
                gamePlayEffectsSource.PlayOneShot(woman);
                break;
        }
    }

    public void playDolphinSound()
    {
        gamePlayEffectsSource.PlayOneShot(dolphin);
    }

    public void playShooterSound()
    {
        gamePlayEffectsSource.PlayOneShot(shooterSound);
    }

    public void playCollectibleSound(int soundEffecID)
    {
        // IDs 0 to 2 select the three coin clips and 3 the gem clip; other IDs are ignored.
        switch (soundEffecID)
        {
            case 0:
                gamePlayEffectsSource.PlayOneShot(coin1);
                break;
            case 1:
                gamePlayEffectsSource.PlayOneShot(coin2);
                break;
            case 2:
                gamePlayEffectsSource.PlayOneShot(coin3);
                break;
            case 3:
                gamePlayEffectsSource.PlayOneShot(gem);
                break;
        }
    }

    public void playNonLivingSound(int soundEffectID)
    {
        // Only ID 0 is mapped, to the boat hit clip.
        switch (soundEffectID)
        {
            case 0:
                gamePlayEffectsSource.PlayOneShot(boatHitSound);
                break;
        }
    }

    public void playHealthSound() { 
    
    }

    public void stopHealthSound()
    {
    }

    public void playOtherSound(int soundEffectID)
    {
        // 0 plays the quest fail clip and 1 the completion clip.
        switch (soundEffectID)
        {
            case 0:
                gamePlayEffectsSource.PlayOneShot(questFailSound);
                break;
            case 1:
                gamePlayEffectsSource.PlayOneShot(questCompletionSound);
                break;
        }
    }

	public void PlaySound(){

		// Reads the state last set on GameManager; the LEVELUPSOUND and DIGSOUND cases, and any
		// state without a case here, produce no sound.
		switch(SingeltonBase<GameManager>.Instance.GetSoundState()){
		    case GameManager.SoundState.BUTTONCLICKSOUND:
			    ButtonClickSound();
			    break;
		    case GameManager.SoundState.MUTESOUND:
			    MuteSound();
			    break;
		    case GameManager.SoundState.UNMUTESOUND:
			    UnMuteSound();
			    break;
            case GameManager.SoundState.MUTEMUSIC:
                MuteMusic();
                break;
            case GameManager.SoundState.UNMUTEMUSIC:
                UnMuteMusic();
                break;
            case GameManager.SoundState.LEVELUPSOUND:
			    break;
		    case GameManager.SoundState.QUESTCOMPLETIONSOUND:
                gamePlayEffectsSource.PlayOneShot(questCompletionSound);
			    break;
		    case GameManager.SoundState.PLAYERRUNSOUND:
                gamePlayEffectsSource.PlayOneShot(playerRunSound);
            break;
            case GameManager.SoundState.PLAYERATTACKSOUND:
                gamePlayEffectsSource.PlayOneShot(attackSound);
                break;
		    case GameManager.SoundState.DIGSOUND:
			    break;
		    case GameManager.SoundState.WATERSPLASHSOUND:
                gamePlayEffectsSource.PlayOneShot(waterSplashSound);
			    break;
		    case GameManager.SoundState.HITSOUND:
                gamePlayEffectsSource.PlayOneShot(hitSound);
                break;
		    case GameManager.SoundState.UPGRADESOUND:
                gamePlayEffectsSource.PlayOneShot(upgradeSound);
			    break;
		    case GameManager.SoundState.THUNDERSOUND:
                gamePlayEffectsSource.PlayOneShot(thunderSound);
			    break;
		    case GameManager.SoundState.PLAYERSCREAM:
                gamePlayEffectsSource.PlayOneShot(playerScream);
			    break;
            case GameManager.SoundState.JUMPSPLASHSOUND:
                gamePlayEffectsSource.PlayOneShot(jumpSplashSound);
			    break;
            case GameManager.SoundState.RUNSOUND:
                playRunSound();
                break;
		}

	}

	public void setGameLevelSounds(GameManager.SoundState soundState){

        // Any state other than MENUSOUND or GAMEPLAYSOUND leaves playback unchanged.
        if (soundState == GameManager.SoundState.MENUSOUND)
        {
                PlayMenuBGSound();

		    
		}else if(soundState == GameManager.SoundState.GAMEPLAYSOUND){

                PlayGamePlaySound();
		}
	}

	private void ButtonClickSound(){

        gamePlayEffectsSource.PlayOneShot(buttonClickSound);
	}

	private void MuteSound(){

		// This mutes all four sources, while MuteMusic below touches only the menu music source.
		this.GetComponent<AudioSource>().mute = true;
		BackgroundSoundSource.mute = true;
        gamePlayEffectsSource.mute = true;
        runSoundSource.mute = true;

	}
	public void UnMuteSound(){

        // Awake calls this when the saved preference allows sound, and PlaySound calls it for the
        // UNMUTESOUND state.
        this.GetComponent<AudioSource>().mute = false;
		BackgroundSoundSource.mute = false;
        gamePlayEffectsSource.mute = false;
        runSoundSource.mute = false;
	}

    public void MuteMusic()
    {
        this.GetComponent<AudioSource>().mute = true;
    }

    public void UnMuteMusic()
    {
        this.GetComponent<AudioSource>().mute = false;
    }

	private void PlayMenuBGSound(){

		// Play restarts the menu clip from the beginning if it is already playing.
		this.GetComponent<AudioSource>().Play();
	}

	private void PlayGamePlaySound(){

		// Stopping the menu source first keeps menu and gameplay music from overlapping.
		this.GetComponent<AudioSource>().Stop();
		BackgroundSoundSource.Play();
	}
    private void dontPlaySound()
    {
    }
    public void playRunSound()
    {
        // The clip starts only when the source is idle, so calling this every frame while running
        // does not restart it from the beginning.
        if (!runSoundSource.isPlaying)
        {
            runSoundSource.GetComponent<AudioSource>().clip = playerRunSound;
            // The run clip is assigned again before each start, so the source plays playerRunSound
            // even if another clip was set on it.
            runSoundSource.GetComponent<AudioSource>().Play();
        }
    }
    private void PlayNightBGSound()
    {
        this.GetComponent<AudioSource>().Play();
    }
    public void stopRunSound() {
        // The run audio stops at once, so the next playRunSound call starts it again from the
        // beginning.
        runSoundSource.GetComponent<AudioSource>().Stop();
    }
    /// <summary>
    /// Silences every source except gamePlayEffectsSource, so one-shot effects stay audible.
    /// </summary>
    public void muteMusicExceptEffectSource()
    {
        this.GetComponent<AudioSource>().mute = true;
        BackgroundSoundSource.mute = true;
        runSoundSource.mute = true;
    }

	

}
