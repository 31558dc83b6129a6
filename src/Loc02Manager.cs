/*
 * When the scene starts, adds a fading-in panel centred on the main camera, then runs the
 * inventory, journal and game-manager setup calls in this order.
 */
using UnityEngine;

public class Loc02Manager : MonoBehaviour {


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
		// This is set before parenting, so it acts as a world position; the Vector2 conversion
		// gives z 0.
		fadingInPanelPrefab.transform.localPosition = new Vector2(mainCamera.transform.position.x, mainCamera.transform.position.y);
		fadingInPanelPrefab.transform.SetParent(GameObject.FindGameObjectWithTag("Canvas").transform, true);
		
	}
}
