/*
 * Shows a larger item image once the pointer has rested on this element for over two seconds,
 * hides it on exit, and UpdateQuestmark turns the quest mark off and on again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class InventoryWindowMG : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler {

	public GameObject questmark;
	public GameObject bigItemImage;
	private bool pointerEnter;

	public void UpdateQuestmark(){
		questmark.SetActive (false);
		questmark.SetActive (true);
	}

	public void OnPointerEnter (PointerEventData eventData)
	{
		Debug.Log ("OnPointerEnter");
		pointerEnter = true;
		// Stopping first leaves one timer running, so re-entering counts from zero again.
		StopAllCoroutines ();
		StartCoroutine (ShowBigImage ());
	}

	public void OnPointerExit (PointerEventData eventData)
	{
		Debug.Log ("OnPointerExit");
		pointerEnter = false;
		bigItemImage.SetActive (false);
	}

	IEnumerator ShowBigImage(){
		float waitTime = 0f;
		while (pointerEnter) {
			if(waitTime > 2.0f){
				bigItemImage.SetActive(true);
			}
			waitTime += Time.deltaTime;
			Debug.Log(waitTime);
			yield return null;
		}
		yield return null;
	}
}
