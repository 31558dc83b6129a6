using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Asks a yes or no question and runs the action of the button that is pressed.
/// </summary>
public class ConfirmDialogPanel : MonoBehaviour {
	public Text questionText;
	public Button yesButton;
	public Button noButton;

	public void Init (string question, UnityAction yesAction, UnityAction noAction) {
		questionText.text = question;
		yesButton.onClick.RemoveAllListeners ();
		yesButton.onClick.AddListener (yesAction);
		noButton.onClick.RemoveAllListeners ();
		noButton.onClick.AddListener (noAction);
	}
}
