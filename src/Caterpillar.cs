/*
 * Drives a caterpillar that either hands over a safe key or speaks briefly and returns to idle.
 * ShowCaterpillarSpeak checks the journal: if Q0010 is in it and Q0015 and Q0014 are done, the
 * speaking pose stays up and a win sound, a ray effect and the key prefab appear under the
 * speaking sprite's first child. Otherwise a sound plays and the speaking pose shows for five
 * seconds. key_given then keeps the caterpillar in the speaking pose.
 */
using UnityEngine;

public class Caterpillar : MonoBehaviour {

    public GameObject caterpillarIdle;
    public GameObject caterpillarSpeak;

    /// <summary>
    /// Set once when the key is handed out. After that the key branch never runs again, and the
    /// hide method no longer switches back to idle.
    /// </summary>
    private bool key_given = false;

    public void ShowCaterpillarSpeak()
    {
        CheckQuest();
    }

    private void CheckQuest()
    {
        if (!key_given && Singleton<Journal>.Instance.CheckQuestInJournalByID("Q0010") && Singleton<Journal>.Instance.CheckDoneQuestByID("Q0015") && Singleton<Journal>.Instance.CheckDoneQuestByID("Q0014"))
        {
            ShowCaterpillarSpeakImmediately();
            ShowKey();
        }
        else
        {
            Singleton<SoundManager>.Instance.PlayAudioFile("sound_Caterpillar");

            // Each call that misses the key branch starts its own coroutine. Because of this, an
            // earlier call's five-second hide can end a later call's display early.
            StartCoroutine(ShowCaterpillarSpeakWithHide());
        }
    }

    System.Collections.IEnumerator ShowCaterpillarSpeakWithHide()
    {
        if (!key_given)
        {
            ShowCaterpillarSpeakImmediately();
            yield return new WaitForSeconds(5f);
            HideCaterpillarSpeakImmediately();
        }
    }

    private void ShowCaterpillarSpeakImmediately()
    {
        caterpillarSpeak.SetActive(true);
        caterpillarIdle.SetActive(false);
    }

    public void HideCaterpillarSpeakImmediately()
    {
        if (!key_given)
        {
            caterpillarSpeak.SetActive(false);
            caterpillarIdle.SetActive(true);
        }
    }

    public void LoadQ0010_Safe_KeyPrefab()
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefabs/QuestObjects/Loc01/Q0010_Safe_Key"));
        obj.gameObject.name = "safe_key";
        // worldPositionStays is true, so the key keeps its spawned world position rather than
        // taking a local offset under the parent.
        obj.transform.SetParent(caterpillarSpeak.transform.GetChild(0).transform, true);
    }

    private void ShowKey()
    {
        key_given = true;
        Singleton<SoundManager>.Instance.PlayAudioFile("sound_CaterpillarWin");

        GameObject particle = (GameObject)Instantiate(Resources.Load("Effects/SunRaysEffect"));
        particle.transform.SetParent(caterpillarSpeak.transform.GetChild(0).transform, true);

        LoadQ0010_Safe_KeyPrefab();
    }

}
