using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Drags an inventory window. While it is dragged, itemBeingDragged holds it and it lets the
/// pointer through to the slot under it; at the end it goes back to where it started.
/// </summary>
public class DragHandler : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler {
	public static GameObject itemBeingDragged;
	private Vector3 startPosition;

	public void OnBeginDrag (PointerEventData eventData) {
		itemBeingDragged = gameObject;
		startPosition = transform.position;
		GetComponent<CanvasGroup> ().blocksRaycasts = false;
	}

	public void OnDrag (PointerEventData eventData) {
		transform.position = eventData.position;
	}

	public void OnEndDrag (PointerEventData eventData) {
		itemBeingDragged = null;
		GetComponent<CanvasGroup> ().blocksRaycasts = true;
		transform.position = startPosition;
	}
}
