/*
 * Runs a timed loading screen: it fades in, fills the bar to 40% and to full after two seconds,
 * fades out with a sound, and two seconds later loads the scene after GameManager's current level.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class LoadingSceneManager : MonoBehaviour
{
	public GameObject loadingBar;
	public Image loadingBarFill;
	private int prevLevel;
	private int nextLevel;

	void Awake(){
		var panel = Instantiate (Resources.Load ("Effects/FadingInPanel")) as GameObject;
		panel.transform.SetParent (GameObject.FindGameObjectWithTag ("Canvas").transform, true);
	}

	// Use this for initialization
	void Start ()
	{
		Cursor.visible = true;
		prevLevel = Singleton<GameManager>.Instance.GetCurrentLevel();
		nextLevel = prevLevel + 1;
		
		StartCoroutine (WaitForLoadingBarFill ());
	}
	
	IEnumerator WaitForLoadingBarFill ()
	{
		loadingBarFill.fillAmount = 0.4f;
		yield return new WaitForSeconds (2);
		loadingBarFill.fillAmount = 1.0f;
		var panel1 = Instantiate (Resources.Load ("Effects/FadingOutPanel")) as GameObject;
		panel1.transform.SetParent (GameObject.FindGameObjectWithTag ("Canvas").transform, true);
		Singleton<SoundManager>.Instance.PlayAudioFile("sound_LevelLauch");
		yield return new WaitForSeconds (2);
		// E.g. current level 3 with 5 scenes loads build index 4; current level 4 gives 5, past
		// the last index, so MainMenu loads instead.
		if (nextLevel < Application.levelCount) {
			Application.LoadLevel (nextLevel);		
						yield break;
				}
		Application.LoadLevel ("MainMenu");
	}
}
