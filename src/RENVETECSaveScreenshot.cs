/*
 * Saves a PNG screenshot each time the C key is pressed.
 */
using UnityEngine;

public class RENVETECSaveScreenshot : MonoBehaviour 
{	
	public string screenFilePrefix = "screenshot_";
	
	/// <summary>
	/// The counter starts at 0 on every run, so files such as screenshot_0.png from an earlier
	/// session are overwritten.
	/// </summary>
	private int screenshotId;
	
	void Start () 
	{
		
	}

	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.C))
		{
			ScreenCapture.CaptureScreenshot(screenFilePrefix + screenshotId.ToString() + ".png");
			screenshotId++;
		}
	}
}
