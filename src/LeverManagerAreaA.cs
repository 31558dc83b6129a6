/*
 * Handles a lever that starts the cabin only after Q0013, Q0002 and Q0015 are done. The first pull
 * that meets this reports the Lever action for Q0014, swaps the red light for green, activates the
 * CabinScript on the object named Cabin and plays the engine sound. Any other pull only animates
 * the lever and plays a failed-start sound. FinishLowerLever skips these checks and runs the
 * cabin's finish activation.
 */
using UnityEngine;
using UnityEngine.UI;

public class LeverManagerAreaA : MonoBehaviour {

    public GameObject greenLight;
    public GameObject redLight;
    public GameObject lever;

    /// <summary>
    /// Keeps the success branch to one run for the lifetime of this component, since Start clears
    /// it only once.
    /// </summary>
    bool cabinMoved;

	// Use this for initialization
	void Start () {
        cabinMoved = false;
	}

    public void LowerLever()
    {
        lever.GetComponent<Animation>().Play("LowerLever");

        if (!cabinMoved && Singleton<Journal>.Instance.CheckDoneQuestByID("Q0013") && Singleton<Journal>.Instance.CheckDoneQuestByID("Q0002") && Singleton<Journal>.Instance.CheckDoneQuestByID("Q0015"))
        {
            cabinMoved = true;
            Singleton<Journal>.Instance.ActionMG("Q0014", "Lever");
            greenLight.SetActive(true);
            redLight.SetActive(false);
            GameObject.Find("Cabin").GetComponent<CabinScript>().ActivateCabin();
            Singleton<SoundManager>.Instance.PlayAudioFile("sound_EngineRun");
        }
        else
        {
            Singleton<SoundManager>.Instance.PlayAudioFile("sound_EngineNoRun");
        }
    }

    public void FinishLowerLever()
    {
        Singleton<SoundManager>.Instance.PlayAudioFile("sound_EngineRun");
        lever.GetComponent<Animation>().Play("LowerLever");
        GameObject.Find("Cabin").GetComponent<CabinScript>().FinishActivateCabin();
    }
}
