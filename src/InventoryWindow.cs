/*
 * Shows an enlarged item image when the pointer stays over this UI element for more than 1.5
 * seconds. Entering starts a per-frame timer coroutine, and leaving clears the flag that keeps it
 * running.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class InventoryWindow : MonoBehaviour, IEventSystemHandler, IPointerEnterHandler, IPointerExitHandler {

	public GameObject bigItemImage;
	public GameObject questItem;

	bool pointerEnter = false;

	public void OnPointerEnter(PointerEventData eventData) { 
		Debug.Log ("OnPointerEnter");
		pointerEnter = true;
		// Stops any earlier timer, so quick re-entry restarts the 1.5 second count instead of
		// running two loops.
		StopAllCoroutines ();
		StartCoroutine (ShowBigImage ());
	}

	public void OnPointerExit (PointerEventData eventData) {  
		Debug.Log ("OnPointerExit");
		pointerEnter = false;
	}
	
	IEnumerator ShowBigImage () {
		float elapsedTime = 0.0f;
		while (pointerEnter == true) {
			if(elapsedTime > 1.5f) {
				bigItemImage.SetActive(true);
			}
			elapsedTime += Time.deltaTime;
			yield return null;
		}
		yield return null;
	}

	public void DestroyQuestItemBlock () {
		// Lets the quest item block receive raycasts again.
		questItem.GetComponent<CanvasGroup> ().blocksRaycasts = true;
	}
}
