/*
 * Plays every sound effect and background track from its assigned clips, reached through
 * Singleton<SoundManager>.Instance and kept across scenes. It uses two sources. The AudioSource on
 * its own object carries background music and a few one-shot jingles, while inGameLoopAudioSource
 * carries the effects. Each effect method first stops inGameLoopAudioSource, then either plays its
 * clip as the source's main clip or fires it as a one-shot. Every method checks that its clip is
 * assigned, so an empty slot plays nothing.
 */
using UnityEngine;

/// <summary>
/// Unity adds an AudioSource whenever this component is attached, so the
/// GetComponent&lt;AudioSource&gt;() calls below have a target.
/// </summary>
[RequireComponent (typeof (AudioSource))]

public class SoundManager : Singleton <SoundManager> 
{
	public AudioSource inGameLoopAudioSource;
	public bool isMultipleSounds;

	public AudioClip 	buttonClickSound;
	public AudioClip 	levelFailedSound;
	public AudioClip 	levelSuccessSound;
	public AudioClip 	popUpSound;
	public AudioClip 	iapSuccessSound;
	public AudioClip 	dailyBonusSound;
	public AudioClip 	celebrationSound;
	public AudioClip 	button1ClickSound;
	public AudioClip    nextCharacterClickSound;

	public AudioClip    dressWearSound;
	public AudioClip    PopUpSound;
	public AudioClip 	dressupCompleteSound;
	public AudioClip 	CameraClickSound;
	public AudioClip 	characterSelectedSound;

	public AudioClip    dropSound;
	public AudioClip    LotiondropSound;
	public AudioClip 	TrashSound;
	public AudioClip 	popperSound;
	public AudioClip 	creamApplySound;
	public AudioClip 	TableItemSound;
	public AudioClip 	TraySound;
	public AudioClip 	tweezerApplySound;
	public AudioClip 	maskSound;
	public AudioClip 	antiLiceSound;
	public AudioClip 	shampuSound;
	public AudioClip 	showerSound;
	public AudioClip 	TowelSound;
	public AudioClip 	conditionerSound;
	public AudioClip 	dryerSound;
	public AudioClip 	smilingSound;
	public AudioClip 	menuBGSound;
	public AudioClip 	gameBGSound;
	public AudioClip 	endGameBGSound;

	public bool isSound = true;


	void Awake()
	{
		// Survives scene loads, so the music source keeps playing from one scene to the next.
		DontDestroyOnLoad(gameObject);
	}

	void Start()
	{
		// isSound, as set in the Inspector, decides the starting mute state of the music source
		// only.
		if(!isSound)
			GetComponent<AudioSource>().mute = true;
		else
			GetComponent<AudioSource>().mute = false;

		// With isMultipleSounds the menu track is chosen, otherwise the game track; both methods
		// only assign a clip, and the Play below starts it if the source is idle.
		if(isMultipleSounds)
		{
				PlayMenuBackgroundSound();
		}
		else
		{
			PlayBackgroundSound();
		}

		if(!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().Play();
		}
	}

	public void PlayAntiLiceSound()
	{
		StopInGameLoop ();
		// Play uses the source's main clip and settings, so whether the effect repeats follows the
		// loop setting of inGameLoopAudioSource.
		if(antiLiceSound)
		{
			inGameLoopAudioSource.clip = antiLiceSound;
			inGameLoopAudioSource.Play();
		}
	}
	
	public void PlayShampuSound()
	{
		StopInGameLoop ();
		if(shampuSound)
		{
			inGameLoopAudioSource.clip = shampuSound;
			inGameLoopAudioSource.Play();
		}
	}
	
	public void PlayMaskSound()
	{
		StopInGameLoop ();
		if(maskSound)
		{
			inGameLoopAudioSource.clip = maskSound;
			inGameLoopAudioSource.Play();
		}
	}
	
	
	public void PlayShowerSound()
	{
		StopInGameLoop ();
		if(showerSound)
		{
			inGameLoopAudioSource.clip = showerSound;
			inGameLoopAudioSource.Play();
		}
	}
	
	public void PlayTowelSound()
	{
		StopInGameLoop ();
		if(TowelSound)
		{
			inGameLoopAudioSource.clip = TowelSound;
			inGameLoopAudioSource.Play();
		}
	}
	
	public void PlayConditionerSound()
	{
		StopInGameLoop ();
		if(conditionerSound)
		{
			inGameLoopAudioSource.clip = conditionerSound;
			inGameLoopAudioSource.Play();
		}
	}
	
	public void PlayDryerSound()
	{
		StopInGameLoop ();
		if(dryerSound)
		{
			inGameLoopAudioSource.clip = dryerSound;
			inGameLoopAudioSource.Play();
		}
	}
	
	public void PlayDropSound()
	{
		StopInGameLoop ();
		if(dropSound)
		{
			inGameLoopAudioSource.clip = dropSound;
			inGameLoopAudioSource.Play();
		}
	}
	
	public void PlayCreamApplySound()
	{
		StopInGameLoop ();
		if(creamApplySound)
		{
			inGameLoopAudioSource.clip = creamApplySound;
			inGameLoopAudioSource.Play();
		}
	}

	public void StopInGameLoop()
	{
		// Every effect method calls this first, cutting off whatever inGameLoopAudioSource was
		// playing before the new sound starts.
		inGameLoopAudioSource.Stop ();
	}
	
	public void PlayPopperSound()
	{
		StopInGameLoop ();
		if(popperSound)
		{
			inGameLoopAudioSource.clip = popperSound;
			// One-shot methods also assign clip, which only changes what a later plain Play on
			// this source would use; the sound heard comes from PlayOneShot.
			inGameLoopAudioSource.PlayOneShot(popperSound);
		}
	}
	
	public void playTableItemSound()
	{
		StopInGameLoop ();
		if(TableItemSound)
		{
			inGameLoopAudioSource.clip = TableItemSound;
			inGameLoopAudioSource.PlayOneShot(TableItemSound);
		}
	}

	public void playTraySound()
	{
		StopInGameLoop ();
		if(TraySound)
		{
			inGameLoopAudioSource.clip = TraySound;
			inGameLoopAudioSource.PlayOneShot(TraySound);
		}
	}

	public void PlayTweazerSound()
	{
		StopInGameLoop ();
		if(tweezerApplySound)
		{
			inGameLoopAudioSource.clip = tweezerApplySound;
			inGameLoopAudioSource.PlayOneShot(tweezerApplySound);
		}
	}
	
	public void PlayBackgroundSound()
	{
		// Assigning the clip does not start it; only Start calls Play on the music source.
		if(gameBGSound)
		{
			GetComponent<AudioSource>().clip = gameBGSound;
		}
	}

	public void PlayEndGameSound()
	{
		if(endGameBGSound)
		{
			GetComponent<AudioSource>().clip = endGameBGSound;
		}
	}
	
	public void PlayMenuBackgroundSound()
	{
		if(menuBGSound)
		{
			GetComponent<AudioSource>().clip = menuBGSound;
		}
	}
	
	public void PlayButtonSound()
	{
		StopInGameLoop ();
		if(buttonClickSound)
		{
			inGameLoopAudioSource.clip = buttonClickSound;
			inGameLoopAudioSource.PlayOneShot(buttonClickSound);
		}
	}

	public void PlayButton1Sound()
	{
		StopInGameLoop ();
		if(button1ClickSound)
		{
			inGameLoopAudioSource.clip = button1ClickSound;
			inGameLoopAudioSource.PlayOneShot(button1ClickSound);
		}
	}

	public void PlayNextCharacterSound()
	{
		StopInGameLoop ();
		if(nextCharacterClickSound)
		{
			inGameLoopAudioSource.clip = nextCharacterClickSound;
			inGameLoopAudioSource.PlayOneShot(nextCharacterClickSound);
		}
	}
	
	public void PlayTrashSound()
	{
		StopInGameLoop ();
		if(TrashSound)
		{
			inGameLoopAudioSource.clip = TrashSound;
			inGameLoopAudioSource.PlayOneShot(TrashSound);
		}
	}

	public void PlayCameraButton()
	{
		StopInGameLoop ();
		if(CameraClickSound)
		{
			inGameLoopAudioSource.clip = CameraClickSound;
			inGameLoopAudioSource.PlayOneShot(CameraClickSound);
		}
	}

	public void PlayDressWear()
	{
		StopInGameLoop ();
		if(dressWearSound)
		{
			inGameLoopAudioSource.clip = dressWearSound;
			inGameLoopAudioSource.PlayOneShot(dressWearSound);
		}
	}

	public void PlayDressUpComplete()
	{
		StopInGameLoop ();
		if(dressupCompleteSound)
		{
			inGameLoopAudioSource.clip = dressupCompleteSound;
			inGameLoopAudioSource.PlayOneShot(dressupCompleteSound);
		}
	}

	public void PlayLotionDropSound()
	{
		StopInGameLoop ();
		if(LotiondropSound)
		{
			inGameLoopAudioSource.clip = LotiondropSound;
			inGameLoopAudioSource.PlayOneShot(LotiondropSound);
		}
	}

	public void PlayLevelFailedSound()
	{
		if(levelFailedSound)
		{
			// These jingles play as one-shots on the music source, layered over the track, and
			// they leave inGameLoopAudioSource untouched.
			GetComponent<AudioSource>().PlayOneShot(levelFailedSound);
		}
	}
	
	public void PlayLevelCompleteSound()
	{
		if(levelSuccessSound)
		{
			GetComponent<AudioSource>().PlayOneShot(levelSuccessSound);
		}
	}
	
	public void PlayPopUpSound()
	{
		if(popUpSound)
		{
			GetComponent<AudioSource>().PlayOneShot(popUpSound);
		}
	}
	
	public void PlayIAPSucessSound()
	{
		if(iapSuccessSound)
		{
			GetComponent<AudioSource>().PlayOneShot(iapSuccessSound);
		}
	}
	
	public void PlayDailyBonusSound()
	{
		if(dailyBonusSound)
		{
			GetComponent<AudioSource>().PlayOneShot(dailyBonusSound);
		}
	}
	
	public void PlayCelebrationSound()
	{
		if(celebrationSound)
		{
			GetComponent<AudioSource>().PlayOneShot(celebrationSound);
		}
	}

	public void PlayMuteSound()
	{
		// Mute and unmute act only on isSound and the music source; inGameLoopAudioSource keeps
		// its own mute state.
		isSound = false;
		GetComponent<AudioSource>().mute = true;
	}

	public void PlayUnMuteSound()
	{
		isSound = true;
		GetComponent<AudioSource>().mute = false;
	}
}
