/*
 * Controls the frame around the second puzzle. OpenMirror reveals the disk puzzle and the key
 * card, and Update runs the skip timer only while the open mirror is active. WinGame, called by
 * MG02Button, locks the three buttons, closes the mirror, removes the puzzle item and shows the
 * code object.
 */
using UnityEngine;
using UnityEngine.UI;

public class MG02Manager : MonoBehaviour {

    public Button redButton;
    public Button yellowButton;
    public Button greenButton;

    public GameObject key_card;
    public GameObject codeGO; 

    public GameObject mirrorOpen;
    public GameObject mirrorClosed;

    public GameObject red_lamp_active;
    public GameObject green_lamp_active;

    public GameObject loadingBar;
    public Image loadingBarFill;

    public GameObject skipButton;

    public void OpenMirror()
    {             
        mirrorClosed.SetActive(false);
        mirrorOpen.SetActive(true);
        key_card.SetActive(true);
        red_lamp_active.SetActive(false);
        green_lamp_active.SetActive(true);
    }

    void Update()
    {
        // activeInHierarchy also follows parent objects, so the bar hides whenever the open mirror
        // or any of its parents is inactive.
        if (mirrorOpen.activeInHierarchy)
        {
            loadingBar.SetActive(true);

            if (loadingBarFill.fillAmount < 1f)
            {
                loadingBarFill.fillAmount += Time.deltaTime * 0.1f;
            }
            else
            {
                skipButton.SetActive(true);
            }
        }
        else
        {
            loadingBar.SetActive(false);
        }
    }

    public void WinGame()
    {
        skipButton.GetComponent<Button>().interactable = false;

        redButton.interactable = false;
        yellowButton.interactable = false;
        greenButton.interactable = false;

        // Closing the mirror also hides the loading bar on the next Update.
        mirrorClosed.SetActive(true);
        mirrorOpen.SetActive(false);

        SoundManager.Instance.PlayAudioFile("sound_VictoryInMiniGame");
       
        Inventory.Instance.RemoveItem("MG02");
        Journal.Instance.SetQuestDoneByID("Q0017");

        codeGO.SetActive(true);
    }
}
