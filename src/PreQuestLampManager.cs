/*
 * Hides the three assigned lamp objects at Start and shows all three when ActivateLamps is called.
 * A call made before Start runs is undone by Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class PreQuestLampManager : MonoBehaviour {

    public GameObject Lamp1;
    public GameObject Lamp2;
    public GameObject Lamp3;

	// Use this for initialization
	void Start () {
        Lamp1.SetActive(false);
        Lamp2.SetActive(false);
        Lamp3.SetActive(false);
	}

    public void ActivateLamps()
    {
        Lamp1.SetActive(true);
        Lamp2.SetActive(true);
        Lamp3.SetActive(true);
    }
}
