/*
 * Shakes the main camera's position after delay seconds when ShakeMainCamera is called; duration
 * defaults to 0, so it needs setting for a visible shake.
 */
using DG.Tweening;
using UnityEngine;

public class ShakeCameraTween : MonoBehaviour 
{
	public float duration = 0;
	public float strenth = 3;
	public int vibroto = 10;
	public float randomness = 0;
	public float delay = 0;

	public void ShakeMainCamera()
	{
		Camera.main.GetComponent<Camera>().DOShakePosition(duration, strenth, vibroto, randomness).SetDelay(delay);
	}
}
