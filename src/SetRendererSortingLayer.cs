/*
 * On Start, assigns the chosen sorting layer name to this object's Renderer, and again through the
 * TrailRenderer's GameObject when one is present.
 */
using UnityEngine;
using UnityEngine.Events;

public class SetRendererSortingLayer : MonoBehaviour {

	public string sortingLayerName;
	// Use this for initialization
	void Start () {
		 GetComponent<Renderer>().sortingLayerName = sortingLayerName;
		if(GetComponent<TrailRenderer>()!=null){
			GetComponent<TrailRenderer>().GetComponent<Renderer>().sortingLayerName = sortingLayerName;
		}

	}
}
