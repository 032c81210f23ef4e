using UnityEngine;

public class MainScreenCar : MonoBehaviour {
	public Transform FL;
	public Transform FR;
	public Transform RL;
	public Transform RR;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Two degrees per frame, so spin speed follows frame rate.
		FL.transform.Rotate (2,0,0);		
		FR.transform.Rotate (2,0,0);		
		RL.transform.Rotate (2,0,0);		
		RR.transform.Rotate (2,0,0);		

		// Ten units per second along the car's local forward.
		transform.Translate(Vector3.forward * Time.deltaTime * 10);		
	}
}
