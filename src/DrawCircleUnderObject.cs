using UnityEngine;


/// <summary>
/// Draws a circle of the given radius on the XZ plane around this object's position with its
/// LineRenderer, redrawn every frame while enabled.
/// </summary>
public class DrawCircleUnderObject : MonoBehaviour
{
	
	//variables/////
	int size;//number of points
	LineRenderer lineRenderer;
    float theta_scale = 0.01f;//Set lower to add more points
    float radius = 30f;//Radius of circle

    void Awake()
    {
        //Setup circle/////
        //Determine amount of points
        float sizeValue = (2.0f * Mathf.PI) / theta_scale;
        //Determine size value used for arrays
        size = (int)(sizeValue);
        // One extra point so the last segment reaches back to the start: 2π/0.01 gives 628, so 629
        // points.
        size++;
        lineRenderer = gameObject.GetComponent<LineRenderer>();        
        //set line values										
        lineRenderer.SetWidth(1.0f, 1.0f);
        lineRenderer.SetVertexCount(size);
        // Requires a LineRenderer on the same object; Awake throws without one.
        lineRenderer.sortingLayerName = "Back1";
    }

    void Update()
    {
        //Update circle/////
        //Set line values////
        var pos = new Vector3();
        // Theta is advanced before the first point, so point 0 sits at one step past zero and the
        // loop wraps slightly past a full turn.
        float theta = 0f;
        for (int i = 0; i < size; i++)
        {
            //Add to theta
            theta += (2.0f * Mathf.PI * theta_scale);
            //Calculate distance to travel
            float x = radius * Mathf.Cos(theta);
            float y = radius * Mathf.Sin(theta);
            x += gameObject.transform.position.x;
            // The circle's second axis follows world Z and its height is always 0, so it lies flat
            // on the ground whatever the object's Y.
            y += gameObject.transform.position.z;
            //Set vector position
            pos = new Vector3(x, 0, y);
            //Set point in the lineRenderer array
            lineRenderer.SetPosition(i, pos);
        }
    }

    public void SetRadius(float rad)
    {
        radius = rad;
    }

	public void Show()
	{
		// Redraws once first so the circle appears at the current position and radius before the
		// next frame.
		Update();
		lineRenderer.enabled = true;
		enabled = true;
	}

	public void Hide()
	{
		// Hide can run before Awake has found the LineRenderer; it then does nothing.
		if( lineRenderer == null ) return;

		lineRenderer.enabled = false;
		enabled = false;
	}
}
