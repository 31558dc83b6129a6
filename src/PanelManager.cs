/*
 * Opens a panel or a mini-game by loading a prefab from Resources, under a folder named after the
 * current scene, and placing it in the HUD. Both methods first disable the BoxCollider2D on every
 * object tagged Slot.
 */
using UnityEngine;

public class PanelManager : MonoBehaviour
{
    public GameObject panel;
    private string currentLevel;

    private void Start()
    {
        currentLevel = Application.loadedLevelName;
    }

    public void ShowPanel()
    {
        GameObject[] objectsWithTag = GameObject.FindGameObjectsWithTag("Slot");
        for (int i = 0; i < objectsWithTag.Length; i++)
        {
            objectsWithTag[i].GetComponent<BoxCollider2D>().enabled = false;
        }

        // The prefab path is the folder, the level name and the name of the panel field's object,
        // for example Panels/level/name. Unity names the copy name(Clone), which MG04RedButton
        // searches for.
        GameObject panelSample = Instantiate(Resources.Load("Panels/" + currentLevel + "/" + panel.gameObject.name)) as GameObject;
        GameObject panelParent = GameObject.Find("Canvas/HUD/Panels");
        // SetParent keeps the world position, so scale and local position are set afterwards to
        // fit the new parent.
        panelSample.transform.SetParent(panelParent.transform, true);
        panelSample.gameObject.transform.localScale = Vector3.one;
        panelSample.transform.localPosition = new Vector3(0f, 0f, 10f);
    }

    public void ShowMiniGame() {
        GameObject[] objectsWithTag = GameObject.FindGameObjectsWithTag("Slot");
        for (int i = 0; i < objectsWithTag.Length; i++)
        {
            objectsWithTag[i].GetComponent<BoxCollider2D>().enabled = false;
        }

        GameObject panelSample = Instantiate(Resources.Load("MiniGames/" + currentLevel + "/" + panel.gameObject.name)) as GameObject;
        GameObject panelParent = GameObject.Find("Canvas/HUD/Panels");
        panelSample.transform.SetParent(panelParent.transform, true);
        panelSample.gameObject.transform.localScale = Vector3.one;
        panelSample.transform.localPosition = new Vector3(0f, 0f, 10f);
    }
}
