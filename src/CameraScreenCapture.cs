/*
 * Writes screenshots named by frame number into a folder under Assets, and has private steps that
 * shift the camera 100 units in x or 30 in y.
 */
using UnityEngine;
using System.IO;



public class CameraScreenCapture : MonoBehaviour 
{
	public string Folder = "CaptureOutput";

	// Use this for initialization
	void Start () 
	{
		// Creates the folder under "Assets/", where Capture writes.
		Directory.CreateDirectory(Path.Combine("Assets", Folder));
	}
	
	private void Capture() 
	{
		// D04 pads the frame count to four digits: frame 7 gives shot 0007.png, frame 12345 gives
		// shot 12345.png.
		string name = string.Format("Assets/{0}/shot {1:D04}.png", Folder, Time.frameCount);
		Application.CaptureScreenshot(name);
	}

	void GoLeft()
	{
		transform.position = new Vector3(transform.position.x-100, transform.position.y, transform.position.z);
	}

	void GoRight()
	{
		transform.position = new Vector3(transform.position.x+100, transform.position.y, transform.position.z);
	}

	void GoUp()
	{
		transform.position = new Vector3(transform.position.x, transform.position.y+30, transform.position.z);
	}

	void GoDown()
	{
		transform.position = new Vector3(transform.position.x, transform.position.y-30, transform.position.z);
	}
}
