/*
 * Controls a locomotive animation and a frame that can become collectable. MoveLocomative
 * activates every object in locomotives and fires the Animator's move trigger.
 * MakeFrameCollectable adds a CollectableItem to the frame and makes a click on it set the
 * Animator's loop flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class loc02Locomative : MonoBehaviour
{
    public GameObject frame;
    public GameObject[] locomotives;

    private void ActivateLocomotive()
    {
        for(int i=0;i<locomotives.Length;i++)
        {
            locomotives[i].SetActive(true);
        }
    }

    public void MoveLocomative()
    {
        ActivateLocomotive();
        GetComponent<Animator>().SetTrigger("move");
    }

    public void LoopLocomative()
    {
        GetComponent<Animator>().SetBool("loop", true);
    }

    public void MakeFrameCollectable()
    {
        frame.AddComponent<CollectableItem>();
        // Calling MakeFrameCollectable twice adds a second CollectableItem and a duplicate
        // listener.
        frame.GetComponent<Button>().onClick.AddListener(LoopLocomative);
    }
}
