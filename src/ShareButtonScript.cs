/*
 * Captures the screen to a PNG in persistent storage and, outside the editor, hands it to
 * Android's share sheet through an ACTION_SEND intent. ButtonShare starts the capture coroutine
 * and, in the same call, updates PlayerPrefs: outside scene index 0 it adds TEMPSCORE to Currency
 * and hides the button, and in scene 0 it sets CAR5 and ENV5 to 1. The isProcessing flag is shared
 * by both methods and makes presses do nothing while a capture runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;




public class ShareButtonScript : MonoBehaviour {

	private bool isProcessing = false;
	
	public string message;
	
	public GameObject sharebutton;

	public void ButtonShare()
	{

	if (!isProcessing) 
	{
			// StartCoroutine runs ShareScreenshot up to its first yield before returning, so
			// isProcessing is already true by the next line.
			StartCoroutine (ShareScreenshot());

			if (Application.loadedLevel != 0) 
			{

				PlayerPrefs.SetInt("Currency", PlayerPrefs.GetInt("Currency") + PlayerPrefs.GetInt("TEMPSCORE"));


				sharebutton.SetActive(false);



				PlayerPrefs.SetInt ("SHARE", 1);			
			} 

			else 
			{												

				PlayerPrefs.SetInt ("CAR5", 1);				
				PlayerPrefs.SetInt ("ENV5", 1);				
			}


		}
	}
	
	public IEnumerator ShareScreenshot()
	{
		isProcessing = true;
		
		// ReadPixels needs the frame fully rendered, so the capture waits for the end of the
		// frame.
		yield return new WaitForEndOfFrame();
		
		Texture2D screenTexture = new Texture2D(Screen.width,Screen.height,TextureFormat.RGB24,true);
		screenTexture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0 ,0 );
		screenTexture.Apply();
		
		byte[] dataToSave = screenTexture.EncodeToPNG();
		Destroy(screenTexture);
		
		// The name has one-second resolution, so two captures in the same second write to the same
		// file.
		string destination = Path.Combine(Application.persistentDataPath,System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");
		File.WriteAllBytes(destination,dataToSave);
		
		if(!Application.isEditor)
		{
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			
			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
			
			AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
			AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse","file://" + destination);
			
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
			intentObject.Call<AndroidJavaObject>("setType", "text/plain");
			
			// Concatenating with an empty string turns a null message into empty text.
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "" + message);
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "SUBJECT");
			
			// This setType replaces the earlier "text/plain" one, so the shared MIME type is
			// image/png, as the file is.
			intentObject.Call<AndroidJavaObject>("setType", "image/png");
			
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			
			currentActivity.Call("startActivity",intentObject);
		}
		
		isProcessing = false;
	}
}
