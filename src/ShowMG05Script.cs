/*
 * Opens the keypad mini-game when Q0002 and Q0016 are done and Q0015 is in the journal, loading
 * the prefab named after the panel field from MiniGames/Loc01 into Canvas/HUD/Panels.
 * ShowSuccessImage, which MG05Manager calls on a win, shows the success image and disables this
 * button.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowMG05Script : MonoBehaviour {

    public GameObject panel;
    public GameObject successImage;

    public void ShowMiniGame()
    {
        if (              Singleton<Journal>.Instance.CheckDoneQuestByID("Q0002") && Singleton<Journal>.Instance.CheckDoneQuestByID("Q0016")
            && Singleton<Journal>.Instance.CheckQuestInJournalByID("Q0015"))
        {
            // Only the panel's name is used. The prefab is loaded from Resources again, so each
            // call makes a new instance.
            GameObject newPanel = (GameObject)Instantiate(Resources.Load("MiniGames/Loc01/" + panel.gameObject.name));
            GameObject parent = GameObject.Find("Canvas/HUD/Panels");
            newPanel.transform.SetParent(parent.transform, true);
            newPanel.gameObject.transform.localScale = Vector3.one;
            newPanel.transform.localPosition = new Vector3(0, 0, 10);
        }
    }

    public void ShowSuccessImage()
    {
        successImage.SetActive(true);

        GetComponent<Button>().interactable = false;
        
    }
}
