/*
 * Opens the second puzzle only once quest Q0006 is done, which MG01Manager sets in both WinGame
 * and SkipMG.
 */
using UnityEngine;

public class MG02Script : MonoBehaviour {

    public MG02Manager mg2Manager;

    public void CheckQuest() {
        if (Journal.Instance.CheckDoneQuestByID("Q0006"))
        {
            mg2Manager.OpenMirror();
        }
    }

}
