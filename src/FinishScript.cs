/*
 * Shows a scroll panel and runs a timed finish sequence. ShowGO instantiates the panel under
 * Canvas/HUD/Panels. HideGOWithLockCursor disables this button and its parent's button and hides
 * the cursor. After 0.5 seconds it moves the camera with toA, and three seconds later it calls
 * FinishLowerLever on the LeverManagerAreaA of the object named Arrow.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class FinishScript : MonoBehaviour
{

    public GameObject go;

    public void ShowGO()
    {
        go = (GameObject)Instantiate(Resources.Load("Panels/Loc01/Panel_Scroll"));

        Transform parent = GameObject.Find("Canvas/HUD/Panels").transform;
        go.transform.SetParent(parent, true);
        // Scale is set after reparenting because SetParent with worldPositionStays true would
        // otherwise adjust it to compensate for the parent.
        go.gameObject.transform.localScale = Vector3.one;
        go.transform.localPosition = new Vector3(0, 0, 10);
        Singleton<SoundManager>.Instance.PlayAudioFile("sound_OpenAndCloseMenuWindow");
        go.SetActive(true);
    }

    public void HideGOWithLockCursor()
    {
        gameObject.GetComponent<Button>().interactable = false;
        // This needs a parent that carries a Button; otherwise GetComponent returns null and this
        // line throws.
        gameObject.transform.parent.GetComponent<Button>().interactable = false;

        Cursor.visible = false;
        StartCoroutine(Wait1());
    }

    IEnumerator Wait1()
    {
        yield return new WaitForSeconds(0.5f);
        Camera.main.gameObject.GetComponent<Loc01SmoothCamera2D>().toA();
        StartCoroutine(Wait2());
    }

    IEnumerator Wait2()
    {
        yield return new WaitForSeconds(3f);

        GameObject.Find("Arrow").GetComponent<LeverManagerAreaA>().FinishLowerLever();
    }
}
