/*
 * Forwards each pointer press on the ground to ConqMainUIRootView.ExecuteGroundTouched with the
 * hit's world position. The other pointer and drag handlers are empty, so touches here cause no
 * other action.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class GroundScriptForMainScene : MonoBehaviour,IPointerDownHandler, IDragHandler, IPointerUpHandler, IBeginDragHandler,IEndDragHandler{

	public ConqMainUIRootView conqMainUIRootView;

	public UnityEvent OnEnableCall;


	private void OnEnable(){
		OnEnableCall.Invoke();
	}

	// Use this for initialization
	void Start () {
	}

	public void OnDoublePressDown(PointerEventData eventData){

	}
	
	public void OnPointerUp(PointerEventData eventData) {
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
	}
	
	public void OnDrag(PointerEventData eventData) {
	}
	public void OnEndDrag(PointerEventData eventData) {
	}
	public void OnPointerDown(PointerEventData eventData){
		// conqMainUIRootView is never looked up, so it must be assigned in the Inspector.
		conqMainUIRootView.ExecuteGroundTouched(eventData.pointerCurrentRaycast.worldPosition);
	}
}
