using UnityEngine;

public class PSScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // The "Foreground" sorting layer must exist in the project.
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "Foreground";
	}
	
}
