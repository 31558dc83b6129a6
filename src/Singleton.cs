using UnityEngine;

/// <summary>
/// Gives a MonoBehaviour one shared Instance: the live one in the scene, or else a new object
/// "(singleton) T" made for it, which is kept across scene loads.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {
	private static T _instance;

	public static T Instance {
		get {
			if (_instance == null) {
				_instance = (T) FindObjectOfType (typeof(T));
				if (_instance == null) {
					GameObject singleton = new GameObject ("(singleton) " + typeof(T).ToString ());
					_instance = singleton.AddComponent<T> ();
					DontDestroyOnLoad (singleton);
				}
			}
			return _instance;
		}
	}
}
