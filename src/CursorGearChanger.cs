using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Shows the gear cursor while the pointer is over the slot, and the default cursor when it leaves
/// or when the changer is removed (Slot removes it after a right drop, with the pointer still over
/// the slot).
/// </summary>
public class CursorGearChanger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler {

	public void OnPointerEnter (PointerEventData eventData) {
		Cursor.SetCursor (Resources.Load<Texture2D> ("Cursors/Gear"), Vector2.zero, CursorMode.Auto);
	}

	public void OnPointerExit (PointerEventData eventData) {
		Cursor.SetCursor (null, Vector2.zero, CursorMode.Auto);
	}

	void OnDestroy () {
		Cursor.SetCursor (null, Vector2.zero, CursorMode.Auto);
	}
}
