using UnityEngine;

public class loc02Pump : MonoBehaviour
{
    GameObject[] drops;

    void Start()
    {
        ShowDrops(false);
    }

    public void ShowDrops(bool status)
    {
    }
}
