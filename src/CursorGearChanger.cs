using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Shows the gear cursor while the pointer is over the slot and the default cursor when it leaves.
/// </summary>
public class CursorGearChanger : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler {

	public void OnPointerEnter (PointerEventData eventData) {
		Cursor.SetCursor (Resources.Load<Texture2D> ("Cursors/Gear"), Vector2.zero, CursorMode.Auto);
	}

	public void OnPointerExit (PointerEventData eventData) {
		Cursor.SetCursor (null, Vector2.zero, CursorMode.Auto);
	}
}
