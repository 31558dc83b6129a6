using UnityEngine;
using System.Collections;

/// <summary>
/// The cable-way cabin: its rides play on its Animator, and the last one takes the game to the
/// loading scene.
/// </summary>
public class CabinScript : MonoBehaviour {
	private float finishRideTime = 5f;

	public void ActivateCabin () {
		GetComponent<Animator> ().SetTrigger ("Activate");
	}

	public void FinishActivateCabin () {
		GetComponent<Animator> ().SetTrigger ("Finish");
		StartCoroutine (LoadNextLevel ());
	}

	IEnumerator LoadNextLevel () {
		yield return new WaitForSeconds (finishRideTime);
		Application.LoadLevel ("LoadingScene");
	}
}
