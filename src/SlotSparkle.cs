/*
 * Destroys its own GameObject about half a second of scaled time after Start, through a waiting
 * coroutine.
 */
using UnityEngine;
using System.Collections;

public class SlotSparkle : MonoBehaviour {

	// Use this for initialization
	void Start () {

        StartCoroutine(DestroyObject());
    }

    IEnumerator DestroyObject(){

        yield return new WaitForSeconds(.5f);
        Destroy(gameObject);
    }
}
