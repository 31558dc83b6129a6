/*
 * A drop slot: on drop into an empty slot it asks Journal to place the dragged item by object
 * name, and removes the gear cursor once accepted.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class Slot : MonoBehaviour, IDropHandler 
{
	void Start ()
	{
		gameObject.AddComponent<CursorGearChanger>();
		gameObject.tag = "Slot";
	}

	public GameObject item 
	{
		get 
		{
			if (transform.childCount > 0) 
			{
                return transform.GetChild(0).gameObject;
			}
			return null;
		}
	}

	public void OnDrop(PointerEventData eventData) 
	{

		if (!item) 
		{
            if (Singleton<Journal>.Instance.PlaceItemInTheSlot(DragHandler.itemBeingDragged.gameObject.name, gameObject.name)) {
                Destroy (GetComponent<CursorGearChanger> ());
            }
		}
	}
}
