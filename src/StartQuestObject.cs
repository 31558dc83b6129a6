/*
 * Clicking sends this object's name to Journal as a quest name; once accepted, listeners and this
 * component are removed so it fires once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class StartQuestObject : MonoBehaviour {
	private Button button;

	// Use this for initialization
	void Start () {
		button = gameObject.GetComponent<Button> ();
		button.onClick.AddListener (() => {AddQuestToJournal();});
	}
	
	public void AddQuestToJournal ()
	{	
		if (Singleton<Journal>.Instance.SendQuestToJournal (gameObject.name)) {
			button.onClick.RemoveAllListeners();
			Destroy (GetComponent<StartQuestObject> ());
			return;
		}

		return;
	}

}
