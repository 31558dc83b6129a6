/*
 * Shows or hides one referenced GameObject with the menu-window sound, and can also destroy or
 * deactivate the object this component sits on.
 */
using UnityEngine;

public class ObjectManager : MonoBehaviour
{
    public GameObject go;

    public void ShowGO()
    {
        SoundManager.Instance.PlayAudioFile("sound_OpenAndCloseMenuWindow");
        go.SetActive(true);
    }

    public void ShowGOWithDestroy()
    {
        SoundManager.Instance.PlayAudioFile("sound_OpenAndCloseMenuWindow");
        go.SetActive(true);
        Destroy(this.gameObject);
    }

    public void ShowGOWithHide()
    {
        SoundManager.Instance.PlayAudioFile("sound_OpenAndCloseMenuWindow");
        go.SetActive(true);
        // Unlike ShowGOWithDestroy, this only deactivates its own object, so that object can be
        // shown again later.
        this.gameObject.SetActive(false);
    }

    public void HideGO()
    {
        SoundManager.Instance.PlayAudioFile("sound_OpenAndCloseMenuWindow");
        go.SetActive(false);
    }
}
