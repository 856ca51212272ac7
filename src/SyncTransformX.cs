/*
 * Each frame copies syncTarget's x position onto this object and keeps its own y and z.
 */
using UnityEngine;

public class SyncTransformX : MonoBehaviour {
    public Transform syncTarget;
    private Transform myTransform;
    private Transform thisTransform;

    /// <summary>
    /// Hides the inherited transform and caches base.transform on first access.
    /// </summary>
    public Transform transform
    {
        get
        {
            if (thisTransform == null)
                thisTransform = base.transform;
            return thisTransform;
        }
    }

    void Update()
    {
        transform.position = new Vector3(syncTarget.position.x, transform.position.y, transform.position.z);
    }
}
