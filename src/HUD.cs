using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Shows the inventory: one window per inventory entry, a child named as the item. A window can be
/// dragged only once its item is found (status 1); while it is still searched for (status 0) its
/// CanvasGroup lets no pointer reach it.
/// </summary>
public class HUD : MonoBehaviour {
	private Dictionary<InventoryItem, GameObject> itemWindows = new Dictionary<InventoryItem, GameObject>();

	public void ShowSearchItem (InventoryItem item, Image image, int status) {
		GameObject window = new GameObject (item.GetItemName ());
		window.transform.SetParent (transform, false);
		window.AddComponent<Image> ().sprite = image.sprite;
		window.AddComponent<CanvasGroup> ();
		window.AddComponent<DragHandler> ();
		itemWindows [item] = window;
		UpdateSearchItem (item, status);
	}

	public void UpdateSearchItem (InventoryItem item, int status) {
		itemWindows [item].GetComponent<CanvasGroup> ().blocksRaycasts = status == 1;
	}

	public void RemoveHUDItem (InventoryItem item) {
		Destroy (itemWindows [item]);
		itemWindows.Remove (item);
	}
}
