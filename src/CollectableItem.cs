using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A hidden object: a click puts it into the inventory under its object name, leaves a particle
/// where it stood and removes it from the scene.
/// </summary>
public class CollectableItem : MonoBehaviour {
	private Button button;

	void Start () {
		button = GetComponent<Button> ();
		button.onClick.AddListener (() => {Collect();});
	}

	public void Collect () {
		Singleton<Inventory>.Instance.AddCollectableItem (gameObject.name, GetComponent<Image> ());
		GameObject obj = Instantiate (Resources.Load ("Effects/AfterTakeParticle")) as GameObject;
		obj.transform.localPosition = transform.position;
		Destroy (gameObject);
	}
}
