/*
 * Shows or hides every object in drops together; Start hides them all.
 */
using UnityEngine;

public class loc02Pump : MonoBehaviour
{
    public GameObject[] drops;

    void Start()
    {
        ShowDrops(false);
    }

    public void ShowDrops(bool status)
    {
        for (int i = 0; i < drops.Length; i++)
        {
            drops[i].SetActive(status);
        }
    }
}
