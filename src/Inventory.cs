/*
 * Keeps the player's inventory as a singleton. EnterLocation clears the held list, finds the HUD
 * by tag and reloads the full catalogue of collectable items through a parser. The add methods
 * then copy matching catalogue entries into the held list and show them on the HUD. Collecting
 * certain items advances journal quests and merges them into a combined item before it is added.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class Inventory : Singleton<Inventory> {
	/// <summary>
	/// Catalogue of every known item, filled by LoadCollectablableItems. The add methods only look
	/// names up here, so it must be loaded before any item is added.
	/// </summary>
	List<InventoryItem> allItemsList;
	public List<InventoryItem> inventoryItemList;
	/// <summary>
	/// Counts pickups of either hook or stick; at 2 the pair merges into hookstick. Entering a
	/// location does not reset it.
	/// </summary>
	private int checkHook;
	/// <summary>
	/// Counts pickups of ciDrop or ciBottle; at 8 they merge into ciBottleFull.
	/// </summary>
	private int checkBottle;
	private HUD hud;
	
	protected Inventory () {} // guarantee this will be always a singleton only - can't use the constructor!
	
	private void Awake () {
		inventoryItemList = new List<InventoryItem>();
	}
	
	public void LoadResources () {
		Debug.Log ("Load All Resources");
		LoadCollectablableItems ();
	}
	
	public void LoadCollectablableItems () {
		Debug.Log ("Load Collectable Items");
		InventoryItemsParser iip = new InventoryItemsParser ();
		allItemsList = iip.ParseInventoryItems();
	}
	
	public void EnterLocation () {
		inventoryItemList.Clear();
		// Must run before any add or remove, since those methods call the HUD found here.
		hud =  GameObject.FindGameObjectWithTag("HUD").GetComponent<HUD> ();
		LoadResources ();
	}

	/// <summary>
	/// Copies every catalogue entry whose name matches, so an unknown name adds nothing. It passes
	/// 1 as the last HUD argument, where AddSearchItem passes 0.
	/// </summary>
	private void AddNewItemToList (String name, Image image) {
		for (int i = 0; i < allItemsList.Count; i++) {
			if (allItemsList[i].GetItemName () == name) {
					inventoryItemList.Add(allItemsList[i]);
				    hud.ShowSearchItem (allItemsList[i], image, 1);
			}
		}
	}

	public void AddSearchItem (String name, Image image) {
		Debug.Log("Add Search Item " + name + " to Inventory");
		// Unlike AddCollectableItem, this does not check whether the item is already held, so
		// repeat calls add another entry.
		for (int i = 0; i < allItemsList.Count; i++) {
			if (allItemsList[i].GetItemName () == name) {
					inventoryItemList.Add(allItemsList[i]);
				    hud.ShowSearchItem (allItemsList[i], image, 0);
			}
		}
	}

	public void AddCollectableItem (String name, Image image) {
		// Example: picking up hook and then stick brings checkHook to 2. Both are removed, and the
		// item is added under the name hookstick instead.
		if (name == "hook" || name == "stick") {
			checkHook += 1;
			if (checkHook == 2) {
				Singleton<Journal>.Instance.AddNewQuestByID ("Q0007b");
				Singleton<Journal>.Instance.SetQuestDoneByID ("Q0007");
				RemoveItem("hook");
				RemoveItem("stick");
				name = "hookstick";
				checkHook = 0;
			}
		}
		if (name == "ciDrop" || name == "ciBottle") {
			checkBottle += 1;
			if (checkBottle == 8) {
				Singleton<Journal>.Instance.AddNewQuestByID ("Q0024b");
				RemoveItem("ciDrop");
				RemoveItem("ciBottle");
				name = "ciBottleFull";
				checkBottle = 0;
			}
		}
		if (name == "safe_key") {
			Destroy (GameObject.FindGameObjectWithTag("SunRaysEffect"));
		}

		Debug.Log("Add " + name + " to Inventory");
		// count tallies the entries that do not match. If it equals the list length (for example 3
		// of 3), the name is not held and a new entry is added; otherwise the held entry's amount
		// was incremented.
		int count = 0;
		if (inventoryItemList.Count > 0) {
			for (int i = 0; i < inventoryItemList.Count; i++) {
				if (inventoryItemList[i].GetItemName () == name) {
					Debug.Log("Update");
					inventoryItemList [i].IncrementAmount ();
				    hud.UpdateSearchItem (inventoryItemList[i], 1);
				} else {
					count += 1;
				}
			}
			if (count == inventoryItemList.Count) {
					Debug.Log("Add New Item To List");
					AddNewItemToList (name, image);
			}
			
		 } else { 
				Debug.Log("Add New Item To List");
				AddNewItemToList (name, image);
		 }
	}

	public void RemoveItem (String itemName) {
		for (int i = 0; i < inventoryItemList.Count; i++) {
		 	Debug.Log ("REMOVE : "+itemName+ " "+ inventoryItemList[i].GetItemName());
			if (inventoryItemList[i].GetItemName () == itemName) {
				Debug.Log ("REMOVE Quest Item : "+inventoryItemList[i].GetItemName());
				Debug.Log ("REMOVE Quest Item : "+ itemName);
				hud.RemoveHUDItem(inventoryItemList[i]);
				inventoryItemList.RemoveAt(i);
				// Steps back because RemoveAt shifts the next entry into slot i. Without this that
				// entry would be skipped, and every matching entry could not be removed.
				i--;
			}
		}
	}
		
	
	public bool isInventoryContainsItem (String name) {
		Debug.Log ("--Is " + name + " in Inventory?--");
		int count = 0;

		if (inventoryItemList.Count > 0) {
			for (int i = 0; i < inventoryItemList.Count; i++) {
				Debug.Log("Search Item: " +name + " | " + "Item in Inventory " + inventoryItemList[i].GetItemName ());
				if (inventoryItemList[i].GetItemName () == name) {
					// Returns on the first match; reaching the end of the loop means no entry
					// matched.
					return true;
				} else {
					count += 1;
				}
			}
			if (count == inventoryItemList.Count) {
				return false;
			} else {
				return true;
			}
		} else {
			return false;
		}
		
	}

	public void ShowAllInventory () {
		Debug.Log ("------------------INVENTORY-------------------------");
		foreach (InventoryItem ii in inventoryItemList) {
			Debug.Log ("------------------"+ii.GetItemName()+"-------------------------");
			Debug.Log ("id: "+ii.GetItemId());
			Debug.Log ("name: "+ii.GetItemName());
			Debug.Log ("totalAmount: "+ii.GetTotalAmount());
			Debug.Log ("Amount: "+ii.GetAmount());
		}
	}
}
