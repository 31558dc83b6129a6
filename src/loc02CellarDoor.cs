/*
 * At Start, finds the Loc02HiddenPanelsManager on the object tagged HiddenPanelsManager, then
 * forwards ShowCellar to it. A ShowCellar call made before Start throws on the null reference.
 */
using UnityEngine;
using UnityEngine.UI;

public class loc02CellarDoor : MonoBehaviour {

    private Loc02HiddenPanelsManager panelManager;

	// Use this for initialization
	void Start () {
        panelManager = GameObject.FindGameObjectWithTag("HiddenPanelsManager").GetComponent<Loc02HiddenPanelsManager>();
	}

    public void ShowCellar()
    {
        panelManager.ShowCellar();
    }
}
