using UnityEngine;

/// <summary>
/// Plays the background music and the effects from Resources/Sounds at the volumes set by the
/// options and pause sliders; kept across scene loads.
/// </summary>
public class SoundManager : Singleton<SoundManager> {
	public float musicVolume = 1f;
	public float effectsVolume = 1f;
	private AudioSource musicSource;
	private AudioSource effectsSource;

	protected SoundManager () {}

	void Awake () {
		DontDestroyOnLoad (gameObject);
		musicSource = gameObject.AddComponent<AudioSource> ();
		musicSource.loop = true;
		effectsSource = gameObject.AddComponent<AudioSource> ();
	}

	public void SetMusicVolume (float volume) {
		musicVolume = volume;
		musicSource.volume = volume;
	}

	public void SetEffectsVolume (float volume) {
		effectsVolume = volume;
	}

	public void PlayAudioFile (string name) {
		effectsSource.PlayOneShot (Resources.Load<AudioClip> ("Sounds/" + name), effectsVolume);
	}

	public void ChangeBackgroundMusic (string name) {
		musicSource.clip = Resources.Load<AudioClip> ("Sounds/" + name);
		musicSource.volume = musicVolume;
		musicSource.Play ();
	}
}
