/*
 * LeversManager adds this to each lever. Awake finds the LeversManager on the object named
 * LeversSequence and enables this Button. A click then plays a lever sound and passes this
 * object's name to LowerLever.
 */
using UnityEngine;
using UnityEngine.UI;

public class LowerAreaDLevers : MonoBehaviour
{

    private Button button;

    public LeversManager leversManager;
    // Use this for initialization
    void Awake()
    {
        leversManager = GameObject.Find("LeversSequence").GetComponent<LeversManager>();

        button = this.gameObject.GetComponent<Button>();
        button.interactable = true;
        button.onClick.AddListener(() => { LowerTheLever(); });
    }

    public void LowerTheLever()
    {
        Singleton<SoundManager>.Instance.PlayAudioFile("sound_LowerLeverLoc01AreaD");
        leversManager.LowerLever(this.name);
    }

}
