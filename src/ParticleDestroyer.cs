/*
 * Destroys its own GameObject five seconds after Start, whether or not anything on it is still
 * playing.
 */
using UnityEngine;
using System.Collections;

public class ParticleDestroyer : MonoBehaviour {

    // Use this for initialization
    void Start () {
        StartCoroutine(WaitDestroy());
	}

    IEnumerator WaitDestroy()
    {
        yield return new WaitForSeconds(5f);
        Destroy(gameObject);
    }

}
