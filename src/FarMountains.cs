using UnityEngine;

public class FarMountains : MonoBehaviour {

	public GameObject cameraMain;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Keeps the backdrop a fixed 230 units ahead of the camera on z, so it never gets closer.
		transform.position = new Vector3(transform.position.x, transform.position.y, cameraMain.transform.position.z + 230);
	}
}
