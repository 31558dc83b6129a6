/*
 * Keeps the quest journal for the loaded scene: EnterLocation clears it and, a second later, loads
 * every quest from DataHolder and seeds the location's starting quest. Quests join by name or ID,
 * each registering its items with the Inventory, and item drops are matched to quests by slot
 * name. The shared quest, item and slot fields carry each lookup into ActionQuest, which passes
 * them to the current location's quest implementation.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class Journal : Singleton<Journal> {
	
	private string currentLoc;
	private List<Quest> allQuestsList;
	public List<Quest> journalQuestsList;
	public HintManager hintManager;
	private Quest quest;
	private string item;
	private string slot;
	public Loc01QuestImplementation loc01QI;
	public Loc02QuestImplementation loc02QI;
	
	
	protected Journal () {}
	
	public void EnterLocation ()
	{
		Cursor.visible = true;
		currentLoc = Application.loadedLevelName;
		// Cleared on every entry, so quests from the previous location do not carry over.
		journalQuestsList.Clear ();

		StartCoroutine (Wait ());
	}
	
	IEnumerator Wait () 
	{
		// allQuestsList is only assigned after this one-second delay.
		yield return new WaitForSeconds (1.0f);
		allQuestsList = Singleton<DataHolder>.Instance.GetQuestList ();
		hintManager = GameObject.FindGameObjectWithTag ("Hint Manager").GetComponent<HintManager> ();
		
		// Only Loc01 and Loc02 get a starting quest, added by ID and so without the previous-quest
		// check.
		if (currentLoc == "Loc01"){
			loc01QI = GameObject.Find("Loc01QuestImplementation").GetComponent<Loc01QuestImplementation>();
			AddNewQuestByID ("Q0000");
			hintManager.AddQuest ("Q0000");
		}

		if (currentLoc == "Loc02"){
			loc02QI = GameObject.Find("Loc02QuestImplementation").GetComponent<Loc02QuestImplementation>();
			AddNewQuestByID ("Q0018");
			hintManager.AddQuest ("Q0018");
		}
	}

	public bool SendQuestToJournal (string questName)
	{
		Debug.Log ("try to add new quest" + questName);
		// Find gives null when no quest has this name, and AddNewQuestToJournal then rejects it.
		quest = allQuestsList.Find (x => x.GetQuestName () == questName);

		if (AddNewQuestToJournal ()) {
			Debug.Log("quest accepted");
			Singleton<SoundManager>.Instance.PlayAudioFile ("sound_ClickOnActiveNotFindItem");
			return true;
		}
		Debug.Log("quest rejected");
		return false;
	}
	
	public bool CheckPreviousQuest(){
		if (quest.GetPreviousQuest () == string.Empty) {

			return true;		
		}

		for (int i=0; i<journalQuestsList.Count; i++) {
			// The prerequisite counts only if it is in the journal and its status is "done".
			if(journalQuestsList[i].GetQuestId () == quest.GetPreviousQuest() && journalQuestsList[i].GetQuestStatus () == "done"){
				Debug.Log ("quest is done");
				return true;
			}
		}

		return false;
	}

	public bool AddNewQuestToJournal ()
	{
		// A quest already in the journal is turned away here.
		if (quest != null && !journalQuestsList.Contains (quest)) {
						if (CheckPreviousQuest ()) {
								journalQuestsList.Add (quest);
								hintManager.AddQuest (quest.GetQuestId ());
								ShowInHUD ();		
								return true;
						}
						return false;
				}

		Debug.Log ("no quest to add");
		return false;
	}

	public void AddNewQuestByID (string id)
	{
		// Unlike SendQuestToJournal this skips the previous-quest check; a known ID is added once.
		Quest temp = journalQuestsList.Find (x => x.GetQuestId () == id);
		if (temp == null) {
			temp = allQuestsList.Find (x => x.GetQuestId () == id);
			journalQuestsList.Add (temp);
			hintManager.AddQuest (temp.GetQuestId ());
			ShowInHUD ();
		}
	}
	
	private void ShowInHUD ()
	{
		// Reads the last journal entry, so it must run right after an Add.
		Debug.Log ("Show Quest " + journalQuestsList [journalQuestsList.Count - 1].GetQuestId () + " In HUD");
		Image invQuestImage = gameObject.GetComponent<Image> ();

		for (int i=0; i<journalQuestsList[journalQuestsList.Count - 1].GetQuestItemsCount(); i++) {
			// The sprite comes from InventoryItems/<location>/<item name> and is set on this
			// object's own Image before each item goes to Inventory.
			invQuestImage.sprite = Resources.Load<Sprite>("InventoryItems/" + currentLoc + "/" + journalQuestsList[journalQuestsList.Count - 1].GetQuestItemName(i));
            Singleton<Inventory>.Instance.AddSearchItem(journalQuestsList[journalQuestsList.Count - 1].GetQuestItemName(i), invQuestImage);
        }
	}

	public bool CheckQuestInJournalByID (string id)
	{
		Debug.Log ("CheckQuestInJournal");
				for (int i=0; i<journalQuestsList.Count; i++) {
						if (journalQuestsList [i].GetQuestId () == id) {
								return true;
						}
				}
				return false;
	}

	public bool CheckDoneQuestByID (string id)
	{
		// Looks in all quests, not only the journal, so a quest's status can be read before it is
		// taken.
		Quest temp = allQuestsList.Find (x => x.GetQuestId () == id);
		if (temp.GetQuestStatus () == "done") {
						return true;
				}
		return false;
	}

	public void SetQuestDoneByID (string id)
	{
		Debug.Log ("SetQuestDoneByID");
		for (int i=0; i<journalQuestsList.Count; i++) {
						if (journalQuestsList [i].GetQuestId () == id) {
								journalQuestsList [i].SetQuestDoneStatus ();
						}
				}
	}

	public Quest GetQuestFromJournalByID (string id)
	{
		Debug.Log ("GetQuestFromJournalByID");
        // Searches allQuestsList, so it also returns quests not yet in the journal; null for an
        // unknown ID.
        Quest temp = allQuestsList.Find(x => x.GetQuestId () == id);
		if (temp != null) {
						return temp;
				}
				return null; 
		}

	public Quest GetQuestFromJournalBySlotName (string name)
	{
		Debug.Log ("GetQuestFromJournalBySlotName");
		for (int i=0; i<allQuestsList.Count; i++) {
						// The first quest in allQuestsList with any slot of this name is returned.
						for (int j=0; j<allQuestsList[i].GetQuestSlotsCount(); j++){
								if (allQuestsList [i].GetQuestSlot (j) == name) {
										Debug.Log("Got " + name + " Quest!");
										return allQuestsList [i];
								}
						}
				}
		return null; 
	}
		
	public bool PlaceItemInTheSlot (string itemName, string slotName)
	{
		Debug.Log("PlaceItemInTheSlot");
		quest = GetQuestFromJournalBySlotName (slotName);
		item = itemName;
		slot = slotName;
		// item and slot are stored even when no quest matches.
		if (quest == null) return false;

				// E.g. dropping "key" on a slot whose quest lists "key" and "lamp" matches on the
				// first pass; a name not in the list returns false.
				for (int i=0; i<quest.GetQuestItemsCount(); i++) {
			if (itemName == quest.GetQuestItemName(i)) {
				Singleton<Journal> .Instance.ActionQuest ();
				return true;
			}
						Debug.Log ("Wrong Place!");
				}
				return false;
	}

	public void ActionQuest(){
		if (currentLoc == "Loc01") {
			loc01QI.ActionQuest(quest, item, slot);
		} else if (currentLoc == "Loc02") {
			loc02QI.ActionQuest(quest, item, slot);
		}	
	}

	public void ActionMG (string mgname, string mgitem){
		// Looks the quest up by ID; slot keeps whatever the last PlaceItemInTheSlot call stored.
		quest = allQuestsList.Find (x => x.GetQuestId () == mgname);
		item = mgitem;
		ActionQuest ();
	}
	
	public void ShowAllQuests ()
	{
				Debug.Log ("------------------JOURNAL-------------------------");
		foreach (Quest i in allQuestsList) {
			Debug.Log ("------------------Quest-------------------------");
			Debug.Log ("id: " + i.GetQuestId ());
			Debug.Log ("name: " + i.GetQuestName ());
					i.ShowItems ();
			Debug.Log ("-------------------------------------------");	
				} 
		}
}
