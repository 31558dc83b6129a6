/*
 * At Start, sets its AudioSource volume to the SoundManager effects volume; DestroyAudioSource can
 * later remove that AudioSource component.
 */
using UnityEngine;

public class loc02Fly : MonoBehaviour {

    private AudioSource audioSource;

	// Use this for initialization
	void Start () {
        audioSource = GetComponent<AudioSource>();
        audioSource.volume = Singleton<SoundManager>.Instance.effectsVolume;
	}

    public void DestroyAudioSource()
    {
        Destroy(audioSource);
    }

}
