/*
 * Waits until the first frame ends, then spawns the assigned EventSystem prefab if the scene has
 * none, so that UI input can work.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class EventSystemChecker : MonoBehaviour
{
    public GameObject eventSystem;

    IEnumerator Start()
    {
        yield return new WaitForEndOfFrame();
        if (!FindObjectOfType(typeof(EventSystem)))
            Instantiate(eventSystem);
    }
}
