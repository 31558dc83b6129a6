/*
 * Binds a button click to MG04Manager.CheckWin, finding the manager by the name Unity gives to an
 * instantiated MG04Panel prefab.
 */
using UnityEngine;
using UnityEngine.UI;

public class MG04RedButton : MonoBehaviour {

    MG04Manager mg04Manager;


    void Start()
    {
        mg04Manager = GameObject.Find("MG04Panel(Clone)").GetComponent<MG04Manager>();
        gameObject.GetComponent<Button>().onClick.AddListener(() => { CheckWinMG04(); });
    }

    public void CheckWinMG04()
    {
        mg04Manager.CheckWin();
    }
}
