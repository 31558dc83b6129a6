/*
 * Makes a pot into a quest slot once Q0023 is in the journal. A click sends a quest named after
 * this object to the journal. When that succeeds, the click listeners are cleared, a Slot
 * component is added and this component removes itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class Loc02Pot : MonoBehaviour {

    private Button button;

    // Use this for initialization
    void Start()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(() => { CheckRequireQuest(); });
    }

    private void CheckRequireQuest()
    {
        if (Singleton<Journal>.Instance.CheckQuestInJournalByID("Q0023"))
        {
            AddQuestToJournal();
        }
    }

    private void AddQuestToJournal()
    {
        if (Singleton<Journal>.Instance.SendQuestToJournal(gameObject.name))
        {
            // Clears the listener added in Start, so this component's quest check never runs
            // again.
            button.onClick.RemoveAllListeners();

            gameObject.AddComponent<Slot>();
            Destroy(GetComponent<Loc02Pot>());
        }
    }
}
