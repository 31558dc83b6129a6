/*
 * Exposes one method that switches on the assigned smoke particle object.
 */
using UnityEngine;

public class CabinHandler : MonoBehaviour {

    public GameObject particleSystemSmoke;

    public void ActiveParticleSystem()
    {
        particleSystemSmoke.SetActive(true);
    }

}
