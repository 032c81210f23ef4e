using UnityEngine;

public class Credits : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Resets the time scale in case a pause screen left it at 0, which would freeze the tween.
		Time.timeScale = 1;
		GetComponent<AudioSource>().Play();
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel(0);
		}
	}

	/// <summary>
	/// Called when the credits tween ends, returning to scene 0.
	/// </summary>
	public void OnTweenFinished () {
		Application.LoadLevel(0);
	}
}
