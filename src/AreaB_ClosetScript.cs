/*
 * Makes a closet button into a one-click door opener. At Start its click is wired to DestroyDoor,
 * which loads the open-door prefab through PrefabManager, spawns a particle effect at this
 * object's position and then destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class AreaB_ClosetScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
        gameObject.GetComponent<Button>().onClick.AddListener(() => { DestroyDoor(); });
	}

    public void DestroyDoor()
    {
        Singleton<PrefabManager>.Instance.LoadObj_Door_OpenPrefab();

        GameObject obj = (GameObject)Instantiate(Resources.Load("Effects/AfterTakeParticle"));
        obj.transform.localPosition = transform.position;

        Destroy(gameObject);
    }
}
