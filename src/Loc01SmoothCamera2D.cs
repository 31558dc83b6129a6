using UnityEngine;

/// <summary>
/// Moves the camera of location 01 smoothly towards the area it is aimed at, keeping its own z.
/// </summary>
public class Loc01SmoothCamera2D : MonoBehaviour {
	public float speed = 3f;
	private Transform target;

	void Update () {
		if (target != null) {
			Vector3 aim = new Vector3 (target.position.x, target.position.y, transform.position.z);
			transform.position = Vector3.Lerp (transform.position, aim, speed * Time.deltaTime);
		}
	}

	public void toA () {
		target = GameObject.Find ("Canvas/AreaA").transform;
	}

	public void toB () {
		target = GameObject.Find ("Canvas/AreaB").transform;
	}

	/// <summary>
	/// From area B the camera goes to area C; from anywhere else it goes to B.
	/// </summary>
	public void switchCB () {
		if (target != null && target.name == "AreaB") {
			target = GameObject.Find ("Canvas/AreaC").transform;
		} else {
			toB ();
		}
	}
}
