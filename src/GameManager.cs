using UnityEngine;

/// <summary>
/// Keeps the level the player is in and the pause state. Its object (CommonObjects) is kept across
/// scene loads.
/// </summary>
public class GameManager : Singleton<GameManager> {
	private int currentLevel;

	protected GameManager () {}

	void Awake () {
		DontDestroyOnLoad (gameObject);
	}

	public void SetCurrentLevel () {
		currentLevel = Application.loadedLevel;
	}

	public int GetCurrentLevel () {
		return currentLevel;
	}

	/// <summary>
	/// A paused game stops scaled time, which also stops the hint meter.
	/// </summary>
	public void SetGamePauseStatus (bool paused) {
		Time.timeScale = paused ? 0 : 1;
	}
}
