/*
 * Sends the number taken from this button's GameObject name to MG05Manager.EnterCode on each
 * click, so the name must parse as an int.
 */
using UnityEngine;
using UnityEngine.UI;

public class MG05Button : MonoBehaviour
{
    public MG05Manager mg05Manager;
    Button button;

    void Start ()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(() => { PressButton(); });
    }

    void PressButton()
    {
        SoundManager.Instance.PlayAudioFile("sound_MG05_Click");
        mg05Manager.EnterCode(int.Parse(gameObject.name));
    }
}
