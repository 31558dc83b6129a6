/*
 * At Start, makes a click on this Button call switchCB on the main camera's Loc01SmoothCamera2D.
 */
using UnityEngine;
using UnityEngine.UI;

public class StairsFullScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
        gameObject.GetComponent<Button>().onClick.AddListener(Camera.main.gameObject.GetComponent<Loc01SmoothCamera2D>().switchCB);
	}

}
