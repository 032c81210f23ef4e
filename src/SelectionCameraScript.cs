/*
 * Each physics step, slides this camera toward the anchor Transform of whichever customization
 * flag is set on MenuScript, covering a fraction of the remaining distance so it eases in.
 */
using UnityEngine;

public class SelectionCameraScript : MonoBehaviour {


public Transform spoilerPosition;
public Transform colorPosition;
public Transform neonPosition;
public Transform rimPosition;
public Transform hoodPosition;

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () 
	{
		if(MenuScript.spoiler == true)
		{
			transform.position = Vector3.Lerp(transform.position, spoilerPosition.position, Time.deltaTime * 2f);
		}

		if(MenuScript.hood == true)
		{
			transform.position = Vector3.Lerp(transform.position, hoodPosition.position, Time.deltaTime * 2f);
		}

		if(MenuScript.neon == true)
		{
			transform.position = Vector3.Lerp(transform.position, neonPosition.position, Time.deltaTime * 2f);
		}

		if(MenuScript.rim == true)
		{
			transform.position = Vector3.Lerp(transform.position, rimPosition.position, Time.deltaTime * 2f);
		}

		// Checked last, so if several flags are true at once, the color anchor gets the final pull
		// each step.
		if(MenuScript.color == true)
		{
			transform.position = Vector3.Lerp(transform.position, colorPosition.position, Time.deltaTime * 2f);
		}
	}
}
