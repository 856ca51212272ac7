/*
 * Keeps a camera over a map by following a player's x and z in LateUpdate with the same
 * margin-and-lerp scheme, holding y at its start height. Awake derives bounds that keep the view
 * on the map collider.
 */
using UnityEngine;

public class CameraFollowXZ : MonoBehaviour {
	
	public float xMargin = 1f;
	public float zMargin = 1f;
	public float xSmooth = 8f;
	public float zSmooth = 8f;
	public Vector2 maxXAndZ;
	public Vector2 minXAndZ;
	public Transform player;
	Vector3 defaultPosition;
	float playerZ;
	public Collider map;
	private Transform thisTransform;

	public Transform transform{
		get {
			if (thisTransform == null){
				thisTransform = base.transform;
			}
			return thisTransform;
		}
	}

	/// <summary>
	/// Overwrites any bounds set in the inspector, and later SetBound calls override x again. Sizes
	/// come from Camera.main, which need not be this camera.
	/// </summary>
	void Awake(){
		
		defaultPosition = transform.position;
		Camera mainCamera = Camera.main;
		float height = 2f * mainCamera.orthographicSize;
		float halfHeight = mainCamera.orthographicSize;
		float cameraWidth = height * mainCamera.aspect;
		float maxX, minX, minZ, maxZ;
		// Assumes the map spans x from 0 to its width and z from minus its depth to 0. Example:
		// orthographicSize 5 and aspect 16:9 give height 10 and width about 17.78, so x runs from
		// 8.89 to width - 8.89 and z from -depth + 5 to -5.
		minX = 0f + cameraWidth * 0.5f;
		maxX = map.bounds.size.x - cameraWidth * 0.5f;
		minZ = - map.bounds.size.z + halfHeight;
		maxZ = -halfHeight;
		minXAndZ.Set(minX, minZ);
		maxXAndZ.Set(maxX, maxZ);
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
		minXAndZ.x = x;
		maxXAndZ.x = x;
	}

	public void SetBoundMinX(int minX)
	{
		minXAndZ.x = minX;
	}

	public void SetBoundMaxX(int maxX)
	{
		maxXAndZ.x = maxX;
	}

	public void SetBoundX(int minX, int maxX)
	{
		minXAndZ.x = minX;
		maxXAndZ.x = maxX;
	}

	
	bool CheckXMargin()
	{
		return Mathf.Abs(transform.position.x - player.position.x) > xMargin;
	}
	
	
	bool CheckZMargin()
	{
		return Mathf.Abs(transform.position.z - playerZ) > zMargin;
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
		float targetZ= transform.position.z;

		if(CheckXMargin())
			targetX = Mathf.Lerp(transform.position.x, player.position.x, xSmooth * Time.deltaTime);

		if(CheckZMargin())
			targetZ = Mathf.Lerp(transform.position.z, player.position.z, zSmooth * Time.deltaTime);
		

		
		targetX = Mathf.Clamp(targetX, minXAndZ.x, maxXAndZ.x);
		targetZ = Mathf.Clamp(targetZ, minXAndZ.y, maxXAndZ.y);
		
		transform.position = new Vector3(targetX, defaultPosition.y, targetZ);
	}
}
