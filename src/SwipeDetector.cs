/*
 * Turns a one-finger horizontal swipe into MenuScript's next or previous car action; only the
 * first touch is tracked, from Began to Ended.
 */
using UnityEngine;

public class SwipeDetector : MonoBehaviour {

public float minSwipeDistY;
public float minSwipeDistX;

private Vector2 startPos;

	// Update is called once per frame
	void Update () 
	{
		
	
		if (Input.touchCount > 0) 
		{

			Touch touch = Input.touches [0];

			switch (touch.phase) 
			{
				case TouchPhase.Began:
					startPos = touch.position;				
					break;

				case TouchPhase.Ended:
				float swipeDistVertical = (new Vector3 (0, touch.position.y,0) - new Vector3 (0, startPos.y,0)).magnitude;
				if (swipeDistVertical > minSwipeDistY) 
				{
					float swipeValue = Mathf.Sign (touch.position.y - startPos.y);
					if (swipeValue > 0) 
					{
					
					} 

					else if (swipeValue < 0) 
					{
					
					}
				}

				// Horizontal and vertical are tested independently. For example a start x of 100,
				// end x of 400 and minSwipeDistX of 200 gives 300, so a rightward swipe calls
				// NextCarButton.
				float swipeDistHorizontal = (new Vector3 (touch.position.x, 0, 0) - new Vector3 (startPos.x, 0, 0)).magnitude;
				if (swipeDistHorizontal > minSwipeDistX) 
				{
					float swipeValue = Mathf.Sign (touch.position.x - startPos.x);
					if (swipeValue > 0) 
					{
						gameObject.GetComponent<MenuScript>().NextCarButton();

					} 

					else if (swipeValue < 0) 
					{
						gameObject.GetComponent<MenuScript>().PreviousCarButton();
					}
				}
				
					break;
			}
		}		
	}
}
