/*
 * Plays a click sound and then destroys this panel's GameObject when DestroyPanel is called.
 */
using UnityEngine;

public class AboutPanelManager : MonoBehaviour
{
    public void DestroyPanel()
    {
        SoundManager.Instance.PlayAudioFile("sound_ClickOnNotActiveNotFindItem");
        Destroy(this.gameObject);
    }
}
