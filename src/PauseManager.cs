/*
 * Runs the pause panel. It binds the music and effects sliders to SoundManager, hides the dust
 * particle systems while paused, and offers resume, a return to the main menu behind a confirm
 * dialog, and an about panel. UnPauseGame clears the pause flag in GameManager, shows the
 * particles again and destroys the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class PauseManager : MonoBehaviour {

    public Button pauseButton;
    public GameObject pausePanel;
    public GameObject[] dustPS;
    public Slider musicSlider, effectsSlider;
    public Animator anim;

    void Start()
    {
        // The listeners are added before the values are set, so a slider whose value changes here
        // also calls the SoundManager setter with the stored volume.
        musicSlider.onValueChanged.AddListener(SoundManager.Instance.SetMusicVolume);
        effectsSlider.onValueChanged.AddListener(SoundManager.Instance.SetEffectsVolume);

        musicSlider.value = SoundManager.Instance.musicVolume;
        effectsSlider.value = SoundManager.Instance.effectsVolume;

        // FindGameObjectsWithTag finds only active objects, so the array is kept in order to
        // reactivate the same objects in UnPauseGame.
        dustPS = GameObject.FindGameObjectsWithTag("Particle System");
        for (int i = 0; i < dustPS.Length; i++)
            dustPS[i].SetActive(false);

        StartCoroutine(OpenPanelWithWait());
    }        

    IEnumerator OpenPanelWithWait()
    {
        SoundManager.Instance.PlayAudioFile("sound_ClickOnNotActiveNotFindItem");
        // Nothing follows the wait, so the coroutine's only effect is the sound.
        yield return new WaitForSeconds(1f);
    }

    public void UnPauseGame()
    {
        Debug.Log("Application unpaused!");
        SoundManager.Instance.PlayAudioFile("sound_ClickOnNotActiveNotFindItem");
        GameManager.Instance.SetGamePauseStatus(false);

        for (int i = 0; i < dustPS.Length; i++)
            dustPS[i].SetActive(true);

        Destroy(this.gameObject);
    }

    public void ShowConfirmDialog()
    {
        SoundManager.Instance.PlayAudioFile("sound_ClickOnNotActiveNotFindItem");
        GameObject confirmDialogPanel = Instantiate(Resources.Load("HUD/ConfirmDialogPanel")) as GameObject;
        confirmDialogPanel.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, true);
        confirmDialogPanel.transform.position = Camera.main.transform.position;
        // The first callback runs on confirm and starts the fade to the menu as a coroutine on
        // this object. The second callback closes the dialog.
        confirmDialogPanel.GetComponent<ConfirmDialogPanel>().Init("Are you sure?", () => 
        { 
            StartCoroutine(ToMainMenu());
        }, () =>
        {
            Destroy(confirmDialogPanel.gameObject);
        });

    }

    IEnumerator ToMainMenu()
    {
        SoundManager.Instance.PlayAudioFile("sound_ClickOnNotActiveNotFindItem");
        Debug.Log("To Main Menu!");
        GameObject fadingOutPanel = Instantiate(Resources.Load("Effects/FadingOutPanel")) as GameObject;
        fadingOutPanel.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, true);

        yield return new WaitForSeconds(2f);
        // The scene at build index 0 is loaded once the two-second fade has run.
        Application.LoadLevel(0);
    }

    public void ToAboutPanel()
    {
        SoundManager.Instance.PlayAudioFile("sound_ClickOnNotActiveNotFindItem");
        GameObject aboutPanel = Instantiate(Resources.Load("HUD/AboutPanel")) as GameObject;
        aboutPanel.transform.SetParent(GameObject.Find("HUD").transform, true);
        // The about panel is parented to the HUD object and moved to that object's world position.
        aboutPanel.transform.position = GameObject.Find("HUD").transform.position;
    }
}
