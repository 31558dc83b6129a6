/*
 * Binds the music and effects sliders to SoundManager and shows its stored volumes, hides each
 * object tagged "Particle System" while open, and on closing re-enables them, plays the close
 * animation and destroys itself a second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class OptionsPanel : MonoBehaviour {

	public GameObject optionsPanel;
	private GameObject[] dustPS;
	public Slider musicSlider, effectsSlider;
	public Animator anim;

	void Start () {
		// Listeners are added before the values are set, so assigning a changed value also calls
		// the SoundManager setters with it.
		musicSlider.onValueChanged.AddListener(Singleton<SoundManager>.Instance.SetMusicVolume);
		effectsSlider.onValueChanged.AddListener(Singleton<SoundManager>.Instance.SetEffectsVolume);
		musicSlider.value = Singleton<SoundManager>.Instance.musicVolume;
		effectsSlider.value = Singleton<SoundManager>.Instance.effectsVolume;

		dustPS = GameObject.FindGameObjectsWithTag ("Particle System");
		for (int i=0; i<dustPS.Length; i++) {
			dustPS[i].SetActive(false);
		}
	}
	
	public void ToGame() {
		for (int i=0; i<dustPS.Length; i++) {
			dustPS[i].SetActive(true);
		}
		Singleton<SoundManager>.Instance.PlayAudioFile ("sound_ClickOnNotActiveNotFindItem");
		anim.SetBool ("ClosePanel", true);
		StartCoroutine (ClosePanelWithWait());
	}

	IEnumerator ClosePanelWithWait ()
	{
		yield return new WaitForSeconds(1);
		Destroy(gameObject);		
	}

	public void ToAboutPanel() {
		Singleton<SoundManager>.Instance.PlayAudioFile ("sound_ClickOnNotActiveNotFindItem");
		var panel = Instantiate (Resources.Load ("HUD/AboutPanel")) as GameObject;
		panel.transform.SetParent (GameObject.FindGameObjectWithTag ("Canvas").transform, true);
	}
}
