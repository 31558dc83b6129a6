/*
 * Drives the main menu: Awake makes sure a SoundManager exists, starts background music and fades
 * in; buttons switch between the buttons and levels panels, open options or a quit confirmation,
 * and PlayLevelButton runs a timed loading bar before loading the chosen scene. Shared objects are
 * created only when no object of that name exists, and naming the clone is what lets that Find
 * check see it on the next visit.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class MainMenuManager : MonoBehaviour
{
	public GameObject loadingBar;
	public Image loadingBarFill;
	public GameObject buttonsPanel;
	public GameObject levelsPanel;
	private int levelNumber;

	void Awake(){

		if (GameObject.Find("SoundManager") == null){
			Instantiate (Resources.Load("CommonObjects/SoundManager")).name = "SoundManager";
		}
		// Runs on every Awake, so the music is set each time the menu scene loads.
		Singleton<SoundManager>.Instance.ChangeBackgroundMusic ("sound_Background");
		var panel = Instantiate (Resources.Load ("Effects/FadingInPanel")) as GameObject;
		panel.transform.SetParent (GameObject.FindGameObjectWithTag ("Canvas").transform, true);
	}

	void Start(){
		Cursor.visible = true;
	}

	public void ShowOptionPanel(){
		Singleton<SoundManager>.Instance.PlayAudioFile("sound_ClickOnNotActiveNotFindItem");
		var panel = Instantiate (Resources.Load ("HUD/OptionsPanel")) as GameObject;
		panel.transform.SetParent (GameObject.FindGameObjectWithTag ("Canvas").transform, true);
	}

	public void ShowLevelsPanel (){
		Singleton<SoundManager>.Instance.PlayAudioFile ("sound_ClickOnNotActiveNotFindItem");
		buttonsPanel.SetActive (false);
		levelsPanel.SetActive (true);
	}
	
	public void ReturnToMainPanel(){
		buttonsPanel.SetActive (true);
		levelsPanel.SetActive (false);
	}
	
	public void PlayLevelButton (int level)
	{
		// E.g. level button 0 loads build index 1, so index 0 is never loaded from here.
		levelNumber = level + 1;
        loadingBar.SetActive(true);
		levelsPanel.SetActive (false);
		if (GameObject.Find("DataHolder") == null){
			Instantiate (Resources.Load("CommonObjects/DataHolder")).name = "DataHolder";
		}
		StartCoroutine (Wait1 ());
	}

	IEnumerator Wait1 ()
	{
		loadingBarFill.fillAmount = 0.4f;
		yield return new WaitForSeconds (2);
		loadingBarFill.fillAmount = 1.0f;
		// CommonObjects is created after the two-second wait, just before the fade-out.
		if (GameObject.Find("CommonObjects") == null){
			Instantiate (Resources.Load("CommonObjects/CommonObjects")).name = "CommonObjects";
		}
		var panel1 = Instantiate (Resources.Load ("Effects/FadingOutPanel")) as GameObject;
		panel1.transform.SetParent (GameObject.FindGameObjectWithTag ("Canvas").transform, true);
		Singleton<SoundManager>.Instance.PlayAudioFile("sound_LevelLauch");
		yield return new WaitForSeconds (2);
		Application.LoadLevel (levelNumber);
	}
	
	public void ExitButton ()
	{
		Singleton<SoundManager>.Instance.PlayAudioFile ("sound_ClickOnNotActiveNotFindItem");
		var panel1 = Instantiate (Resources.Load ("HUD/ConfirmDialogPanel")) as GameObject;
		panel1.transform.SetParent (GameObject.FindGameObjectWithTag ("Canvas").transform, true);
		// Confirming quits; cancelling destroys the dialog and leaves the menu as it was.
		panel1.GetComponent<ConfirmDialogPanel> ().Init ("Are you sure?", () => {
			Application.Quit ();
			}, () => {
			Destroy (panel1.gameObject);
		});
	}	 
}
