/*
 * Holds one quest parsed from XML: its id, name, item list, status string, previous-quest id and
 * slot list. Items and slots are read by index. SetQuestDoneStatus is the only change after
 * construction and sets the status to "done".
 */
using UnityEngine;

public class Quest
{

    private string id;

    private string questName;

    /// <summary>
    /// Item ids, split on commas by QuestsParser without trimming, so any spaces in the source stay
    /// part of each id.
    /// </summary>
    private string[] questItems;

    /// <summary>
    /// A plain string. Only "done" is written here; every other value comes from the XML.
    /// </summary>
    private string questStatus;

    private string questPrev;

    private string[] slots;

    public Quest(string xmlId, string xmlName, string[] xmlSearchItems, string xmlQuestStatus, string xmlQuestPrev, string[] xmlSlots)
    {
        id = xmlId;
        questName = xmlName;
        questItems = xmlSearchItems;
        questStatus = xmlQuestStatus;
        questPrev = xmlQuestPrev;
        slots = xmlSlots;
    }

    public string GetQuestId()
    {
        return id;
    }

    public string GetQuestName()
    {
        return questName;
    }

    public int GetQuestItemsCount()
    {
        return questItems.Length;
    }

    public string GetQuestItemName(int number)
    {
        // The index must be below GetQuestItemsCount, or the array access throws.
        return questItems[number];
    }

    public int GetQuestSlotsCount()
    {
        return slots.Length;
    }

    public string GetQuestSlot(int number)
    {
        return slots[number];
    }

    public string GetQuestStatus()
    {
        return questStatus;
    }

    public string GetPreviousQuest()
    {
        return questPrev;
    }

    public void SetQuestDoneStatus()
    {
        Debug.Log("Quest " + id + " is done!");
        questStatus = "done";
    }



    public void ShowItems()
    {
        for(int i=0;i<questItems.Length;i++)
        {
            Debug.Log("id: " + questItems[i]);
        }
    }
}
