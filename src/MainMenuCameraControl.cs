/*
 * Adds pinch zoom to the menu camera. With exactly two touches, it compares the current finger gap
 * with the gap one frame earlier and changes the field of view by the difference.
 */
using UnityEngine;

public class MainMenuCameraControl : MonoBehaviour {

	public float perspectiveZoomSpeed = 0.1f;
	public float orthoZoomSpeed = 0.1f;        // The rate of change of the orthographic size in orthographic mode.
	// Update is called once per frame
	void Update() {
		if (Input.touchCount == 2) {
			Touch touchZero = Input.GetTouch (0);
			Touch touchOne = Input.GetTouch (1);
			
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
			
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
			
			// Positive when the fingers move together, which widens the view. A gap shrinking from
			// 300 to 280 pixels adds 20 × 0.1 = 2 degrees, and the result is then clamped to
			// 15–30.
			float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;
			
			
			
			GetComponent<Camera>().fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;

			GetComponent<Camera>().fieldOfView = Mathf.Clamp (GetComponent<Camera>().fieldOfView, 15f, 30f);

		}
	}
}
