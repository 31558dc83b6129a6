/*
 * Plays the menu-window sound when the panel first starts, and again when HideGO destroys it.
 */
using UnityEngine;

public class DestroyPanel : MonoBehaviour
{
    void Start()
    {
        SoundManager.Instance.PlayAudioFile("sound_OpenAndCloseMenuWindow");
    }

    public void HideGO()
    {
        SoundManager.Instance.PlayAudioFile("sound_OpenAndCloseMenuWindow");
        Destroy(this.gameObject);
    }
}
