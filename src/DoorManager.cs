/*
 * Shows either an open or a closed GameObject, and each Open starts a five-second coroutine that
 * calls Close by itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DoorManager : MonoBehaviour
{
    public GameObject open;
    public GameObject closed;
    private int seconds = 5;

    public void Open()
    {
        SoundManager.Instance.PlayAudioFile("sound_OpenAndCloseMenuWindow");
        open.SetActive(true);
        closed.SetActive(false);
        StartCoroutine(CloseInSeconds(seconds));
    }

    public void Close()
    {
        // Stopping coroutines cancels a pending auto-close, so after a manual Close a later Open
        // waits the full five seconds again.
        StopAllCoroutines();
        open.SetActive(false);
        closed.SetActive(true);
    }

    private IEnumerator CloseInSeconds(int seconds)
    {
        yield return new WaitForSeconds(seconds);
        Close();
    }
}
