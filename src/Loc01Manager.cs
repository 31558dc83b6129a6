/*
 * On scene start, shows a fading-in panel at the main camera's position, then calls the inventory,
 * journal and game-manager setup methods in that order.
 */
using UnityEngine;

public class Loc01Manager : MonoBehaviour {

	// Use this for initialization
	void Start () {

		ShowFadingInPanel();


		//init inventory and journal
		Singleton<Inventory>.Instance.EnterLocation();
		
		Singleton<Journal>.Instance.EnterLocation();


		//set correct level
		Singleton<GameManager>.Instance.SetCurrentLevel();

	}

	void ShowFadingInPanel()
	{
		var fadingInPanelPrefab = Instantiate(Resources.Load("Effects/FadingInPanel")) as GameObject;
		var mainCamera = Camera.main.gameObject;
		fadingInPanelPrefab.transform.localPosition = new Vector2(mainCamera.transform.position.x, mainCamera.transform.position.y);
		// worldPositionStays is true, so the panel keeps the camera-based world position under the
		// canvas.
		fadingInPanelPrefab.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, true);
		
	}
}
