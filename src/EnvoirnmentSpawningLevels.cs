using UnityEngine;

public class EnvoirnmentSpawningLevels : MonoBehaviour {

	public GameObject[] envoirnment;

	// Use this for initialization
	void Awake () {
		// The int overload excludes the upper bound, so only indices 0 to 4 are used. The array
		// needs at least 5 entries.
		envoirnment[Random.Range(0, 5)].SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
