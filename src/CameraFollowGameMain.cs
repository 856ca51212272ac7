/*
 * Makes the camera trail a player in LateUpdate, moving x toward the player's x and y toward a
 * height derived from the player's z, each only once outside its margin, then clamping to bounds
 * while z stays at its start value. Init supplies the player, and the SetBound methods change x
 * limits at runtime.
 */
using UnityEngine;

public class CameraFollowGameMain : MonoBehaviour {
	
	public float xMargin = 1f;
	public float yMargin = 1f;
	public float xSmooth = 8f;
	public float ySmooth = 8f;
	public Vector2 maxXAndY;
	public Vector2 minXAndY;
	public Transform player;
	Vector3 defaultPosition;
	float playerY;
	private Transform thisTransform;

	/// <summary>
	/// Hides Component.transform with a cached lookup of the same transform.
	/// </summary>
	public Transform transform{
		get {
			if (thisTransform == null){
				thisTransform = base.transform;
			}
			return thisTransform;
		}
	}
	void Awake(){
		defaultPosition = transform.position;
	}

	public void Init(GameObject Go){
		player = Go.transform;
	}

	public void Init(){
		foreach(GameObject go in GameObject.FindGameObjectsWithTag("Player"))
		{
			// Every Player-tagged object whose name contains Hero overwrites player, so the last
			// match wins; with no match, player keeps its old value.
			if(go.name.Contains("Hero"))
			{
				player = go.transform;
			}
		}
	}

	public void SetCameraPositionX(float x)
	{
		transform.position = new Vector3(x, defaultPosition.y, defaultPosition.z);
	}

	public void SetCameraPositionX(GameObject tf)
	{
		transform.position = new Vector3(tf.transform.position.x, defaultPosition.y, defaultPosition.z);
	}

	public void SetBoundMinMaxX(int x)
	{
		minXAndY.x = x;
		maxXAndY.x = x;
	}

	public void SetBoundMinX(int minX)
	{
		minXAndY.x = minX;
	}

	public void SetBoundMaxX(int maxX)
	{
		maxXAndY.x = maxX;
	}

	public void SetBoundX(int minX, int maxX)
	{
		minXAndY.x = minX;
		maxXAndY.x = maxX;
	}

	
	bool CheckXMargin()
	{
		return Mathf.Abs(transform.position.x - player.position.x) > xMargin;
	}
	
	
	bool CheckYMargin()
	{
		return Mathf.Abs(transform.position.y - playerY) > yMargin;
	}
	
	void LateUpdate()
	{
		if (player == null)
			return;
		
		TrackPlayer();
	}
	
	
	void TrackPlayer()
	{
		float targetX = transform.position.x;
		float targetY= transform.position.y;
		// Maps depth to height: a player z of -60 gives -60 / 3 + 280 = 260.
		playerY = player.position.z / 3 + 280;

		// With xSmooth 8 at 60 fps the lerp factor is about 0.13, closing roughly 13% of the gap
		// each frame.
		if(CheckXMargin())
			targetX = Mathf.Lerp(transform.position.x, player.position.x, xSmooth * Time.deltaTime);

		if(CheckYMargin())
			targetY = Mathf.Lerp(transform.position.y, playerY, ySmooth * Time.deltaTime);
		

		
		// Clamping comes after smoothing, so the bounds always win over the tracked target. If min
		// is greater than max, Mathf.Clamp returns min for a target below min and max otherwise.
		targetX = Mathf.Clamp(targetX, minXAndY.x, maxXAndY.x);
		targetY = Mathf.Clamp(targetY, minXAndY.y, maxXAndY.y);
		
		transform.position = new Vector3(targetX, targetY, defaultPosition.z);
	}
}
