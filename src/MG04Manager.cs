/*
 * Tracks how many of the fourth puzzle's wheels sit at their solved angle. The win is not
 * automatic: it is checked only when MG04RedButton calls CheckWin. The loading bar reveals a skip
 * button after ten seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MG04Manager : MonoBehaviour
{
    public int countRightPositions;
    public Image loadingBarFill;
    public GameObject skipButton;

    void Update()
    {
        if (loadingBarFill.fillAmount < 1f)
        {
            loadingBarFill.fillAmount += Time.deltaTime * 0.1f;
        }
        else
        {
            skipButton.SetActive(true);
        }
    }

    void Start ()
    {
        SoundManager.Instance.PlayAudioFile("sound_ClickInMG04");
        countRightPositions = 0;
    }

    public void IncrementCount()
    {
        countRightPositions++;
    }

    public void CheckWin()
    {
        // The count must be exactly 6 at the moment of the press. Any other count plays an error
        // sound and the puzzle stays open.
        if (countRightPositions == 6)
        {
            Destroy(GameObject.Find("MG04Buttons"));
            WinGame();
        }
        else
        {
            SoundManager.Instance.PlayAudioFile("sound_ComputerError");
        }
    }

    public void DecrementCount()
    {
        countRightPositions--;
    }

    public void WinGame()
    {
        SoundManager.Instance.PlayAudioFile("sound_VictoryInMiniGame");
        // The coroutine destroys this manager two seconds later, while the lines after it still
        // run now, within this call.
        StartCoroutine(Wait());

        skipButton.GetComponent<Button>().interactable = false;
        Destroy(GameObject.Find("ShowMG04"));

        Image monitorOpen = GameObject.Find("monitor").GetComponent<Image>();
        var tempColor = monitorOpen.color;
        // The monitor image's alpha is raised so that it shows fully.
        tempColor.a = 255f;
        monitorOpen.color = tempColor;
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(2);
        Destroy(gameObject);
    }
}
