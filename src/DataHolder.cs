using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Parses the quests once and keeps the list, so quest states last across scenes.
/// </summary>
public class DataHolder : Singleton<DataHolder> {
	private List<Quest> questList;

	protected DataHolder () {}

	void Awake () {
		DontDestroyOnLoad (gameObject);
	}

	public List<Quest> GetQuestList () {
		if (questList == null) {
			questList = new QuestsParser ().ParseQuests ();
		}
		return questList;
	}
}
