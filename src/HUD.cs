using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Shows the inventory: one window per inventory entry, a child named as the item, so an item
/// carried twice has two windows. A window can be dragged only once its item is found (status 1);
/// while it is still searched for (status 0) its CanvasGroup lets no pointer reach it. Each window
/// shows its big image once the pointer rests on it.
/// </summary>
public class HUD : MonoBehaviour {
	private Dictionary<InventoryItem, List<GameObject>> itemWindows = new Dictionary<InventoryItem, List<GameObject>>();

	public void ShowSearchItem (InventoryItem item, Image image, int status) {
		GameObject window = new GameObject (item.GetItemName ());
		window.transform.SetParent (transform, false);
		window.AddComponent<Image> ().sprite = image.sprite;
		window.AddComponent<CanvasGroup> ().blocksRaycasts = status == 1;
		window.AddComponent<DragHandler> ();
		GameObject bigImage = new GameObject ("BigItemImage");
		bigImage.transform.SetParent (window.transform, false);
		bigImage.AddComponent<Image> ().sprite = image.sprite;
		bigImage.SetActive (false);
		InventoryWindow inventoryWindow = window.AddComponent<InventoryWindow> ();
		inventoryWindow.questItem = window;
		inventoryWindow.bigItemImage = bigImage;
		if (!itemWindows.ContainsKey (item)) {
			itemWindows [item] = new List<GameObject> ();
		}
		itemWindows [item].Add (window);
	}

	public void UpdateSearchItem (InventoryItem item, int status) {
		foreach (GameObject window in itemWindows [item]) {
			window.GetComponent<CanvasGroup> ().blocksRaycasts = status == 1;
		}
	}

	public void RemoveHUDItem (InventoryItem item) {
		Destroy (itemWindows [item] [0]);
		itemWindows [item].RemoveAt (0);
	}
}
