/*
 * Turns touches on the ground into orders for player units. A pointer down picks the friend under
 * the touch. A drag draws a dotted line from that friend to a target marker, coloured by what lies
 * under the pointer. A pointer up issues an attack or move command and resets the markers. The
 * selection lives in selectedFriend from OnPointerDown until OnPointerUp, so the handlers depend
 * on that order of events. Hits off the ground are snapped to the ground's z bounds before any
 * unit lookup.
 */
using UnityEngine;
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class GroundScript : MonoBehaviour,IPointerDownHandler, IDragHandler, IPointerUpHandler, IBeginDragHandler,IEndDragHandler{

	private ConqLevelRootView conqLevelRootView;

	public UnityEvent OnEnableCall;

	/// <summary>
	/// circlePoint marks the target end of the line and circlePointMe the selected unit's end;
	/// Awake finds both by tag, so the scene must hold one object with each tag.
	/// </summary>
	private Transform circlePoint;
	private Transform circlePointMe;

	private LineRendererDottedLine line;

	/// <summary>
	/// Set only by OnPointerDown and cleared by OnPointerUp; while it is null, the drag and up
	/// handlers issue no commands and move no line.
	/// </summary>
	private ConqFriendViewModel selectedFriend;

	private ConqEnemyViewModel targetEnemy;

	private ConqFriendViewModel targetFriend;

	private bool isOnDoubleClicked = false;
	/// <summary>
	/// Public, but Awake overwrites both with the mesh's world-space z extent around this object's
	/// position: at z 0 with extents.z 5 they become 5 and -5.
	/// </summary>
	public float upperBoundZ;
	public float lowerBoundZ;



	/// <summary>
	/// Last clamped touch point. On a pointer up over an unusable hit it is not recomputed, so the
	/// value from the last drag is used.
	/// </summary>
	private Vector3 touchPositionInBound;

	private SpriteRenderer circlePointSpriteRenderer;
	private SpriteRenderer circlePointMeSpriteRenderer;
	private Color CustomRed = new Color(255f/255f,40f/255f,40f/255f);
	private Color CustomGreen = new Color(153f/255f,240f/255f,0f/255f);
	private Color CustomYellow = new Color(255f/255f,255/255f,156f/255f);

	public void Awake(){
		circlePoint = GameObject.FindWithTag("CirclePoint").transform;
		circlePointMe = GameObject.FindWithTag("CirclePointMe").transform;

		circlePointSpriteRenderer = circlePoint.GetComponent<SpriteRenderer>();
		circlePointMeSpriteRenderer = circlePointMe.GetComponent<SpriteRenderer>();

		// The dotted line is a child of the CirclePointMe object and stays hidden until a drag
		// with a selected friend begins.
		line = circlePointMe.GetComponentInChildren<LineRendererDottedLine>();
		line.enabled = false;

		upperBoundZ = transform.position.z + GetComponent<MeshRenderer>().bounds.extents.z;
		lowerBoundZ = transform.position.z - GetComponent<MeshRenderer>().bounds.extents.z;

		// Requires a GameObject named LevelRoot with a ConqLevelRootView; every unit lookup and
		// mark goes through it.
		conqLevelRootView = GameObject.Find("LevelRoot").GetComponent<ConqLevelRootView>();
	}
	/// <summary>
	/// Awake runs before OnEnable on the same object, so listeners see the fields already resolved.
	/// </summary>
	private void OnEnable(){
		OnEnableCall.Invoke();
	}

	// Use this for initialization
	void Start () {
	
	}

	public void OnDoublePressDown(PointerEventData pointerEventData){

	}
	
	public void OnPointerUp(PointerEventData eventData) {
		circlePoint.position = new Vector3(0f,1000f,0f);
		circlePointSpriteRenderer.color = Color.green;
		// A hit on another object is projected onto a ground edge: y becomes 0, and z snaps to
		// upperBoundZ when at or past it, otherwise to lowerBoundZ. With bounds 5 and -5, a hit at
		// (3, 2, 7) gives (3, 0, 5) and one at (3, 2, 1) gives (3, 0, -5).
		if(eventData.pointerCurrentRaycast.gameObject != gameObject){
			if(eventData.pointerCurrentRaycast.gameObject != null && eventData.pointerCurrentRaycast.gameObject.layer != 5){
				if(eventData.pointerCurrentRaycast.worldPosition.z >= upperBoundZ){
					touchPositionInBound = new Vector3( eventData.pointerCurrentRaycast.worldPosition.x,0f,upperBoundZ);
				}else{
				touchPositionInBound = new Vector3( eventData.pointerCurrentRaycast.worldPosition.x,0f,lowerBoundZ);

				}
			}
		}else{
			touchPositionInBound = eventData.pointerCurrentRaycast.worldPosition;
		}
		    
		if(selectedFriend != null){

			// IDs containing "Cleric" (a case-sensitive substring test) act on a friend under the
			// point, and all others on an enemy. With no unit there, the order becomes a move to
			// the clamped point.
			if(selectedFriend.ID.Contains("Cleric")){//when Cleric get onPointerUp
				targetFriend = conqLevelRootView.GetFriendInTargetPosition(touchPositionInBound);
				if(targetFriend != null){
					selectedFriend.Controller.ExecuteCommand(selectedFriend.AttackVictimNow,targetFriend);
				}else if(targetFriend == null){
					selectedFriend.Controller.ExecuteCommand(selectedFriend.MoveTo,touchPositionInBound);
				}
			}else{//when not Cleric get onPointerUp
				targetEnemy = conqLevelRootView.GetEnemeyInTargetPosition(touchPositionInBound);
				if(targetEnemy != null){
					selectedFriend.Controller.ExecuteCommand(selectedFriend.AttackVictimNow,targetEnemy);
				}else if(targetEnemy == null){//When there is no enemy in touch position
					selectedFriend.Controller.ExecuteCommand(selectedFriend.MoveTo,touchPositionInBound);
				}
			}	
			// Range and marks are hidden only when a friend was selected; the resets below run on
			// every pointer up.
			selectedFriend.Controller.ExecuteCommand(selectedFriend.HideAttackRange);
			conqLevelRootView.HideAllMarks();
		}
		
		// Clearing the selection here makes the next pointer down pick a unit afresh.
		selectedFriend = null;
		line.SetColors(Color.yellow,Color.yellow);
		circlePoint.position = new Vector3(0f,1000f,0f);
		circlePointSpriteRenderer.color = CustomGreen;

		circlePointMe.position = new Vector3(0f,1000f,0f);
		circlePointMeSpriteRenderer.color = CustomYellow;
		line.enabled = false;
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		if(selectedFriend == null){
			return;
		}
		// The line's start is anchored at the press point; OnDrag then moves it to the unit's
		// avatar.
		circlePointMe.position = eventData.pointerPressRaycast.worldPosition;
		line.enabled = true;
		line.SetPosition(0 , circlePointMe.position);
	}
	
	public void OnDrag(PointerEventData eventData) {
		// Same clamping as in OnPointerUp, except that an unusable hit ends the frame early and
		// leaves the markers where they were.
		if(eventData.pointerCurrentRaycast.gameObject != gameObject){
			if(eventData.pointerCurrentRaycast.gameObject == null || eventData.pointerCurrentRaycast.gameObject.layer == 5){
				return;
			}
			if(eventData.pointerCurrentRaycast.worldPosition.z >= upperBoundZ){
				touchPositionInBound = new Vector3( eventData.pointerCurrentRaycast.worldPosition.x,0f,upperBoundZ);
			}else{
				touchPositionInBound = new Vector3( eventData.pointerCurrentRaycast.worldPosition.x,0f,lowerBoundZ);
				
			}
		}else{
			touchPositionInBound = eventData.pointerCurrentRaycast.worldPosition;
		}

		if(selectedFriend == null){
			return;
		}
		// The line is green with a targeted mark for a friend under a Cleric's drag, red for an
		// enemy under other units' drags, and yellow for empty ground. These colours match the
		// command OnPointerUp will issue for the same point.
		if(selectedFriend.ID.Contains("Cleric")){
			targetFriend = conqLevelRootView.GetFriendInTargetPosition(touchPositionInBound);
			if(targetFriend != null){
				circlePoint.position = targetFriend.AvatarPosition;
				line.SetColors(Color.green,Color.green);
				circlePointSpriteRenderer.color = CustomGreen;
				conqLevelRootView.ShowTargetedMark(targetFriend);
			}else{
				circlePoint.position = touchPositionInBound;
				line.SetColors(Color.yellow,Color.yellow);
				circlePointSpriteRenderer.color = CustomYellow;
			}
		}else{
			targetEnemy = conqLevelRootView.GetEnemeyInTargetPosition(touchPositionInBound);
			if(targetEnemy != null){
				circlePoint.position = targetEnemy.AvatarPosition;
				line.SetColors(Color.red,Color.red);
				circlePointSpriteRenderer.color = CustomRed;
			}else{
				circlePoint.position = touchPositionInBound;
				line.SetColors(Color.yellow,Color.yellow);
				circlePointSpriteRenderer.color = CustomYellow;
			}
		}
		// Both line ends are refreshed on every drag frame, so the line follows a moving unit.
		circlePointMe.transform.position = selectedFriend.AvatarPosition;

		line.SetPosition(0 , circlePointMe.position);
		line.SetPosition(1 , circlePoint.position);

	}
	public void OnEndDrag(PointerEventData eventData) {
	}
	public void OnPointerDown(PointerEventData eventData){
		if(eventData.pointerCurrentRaycast.gameObject == null){
			return;
		}
		// With no selection, the touched unit is picked, its range shown and the target marker
		// placed on its avatar. A further press while one is selected only hides the range and
		// keeps the selection.
		if(selectedFriend == null){
			selectedFriend = conqLevelRootView.GetFriendInTargetPosition(eventData.pointerCurrentRaycast.worldPosition);
			if(selectedFriend != null){
				selectedFriend.Controller.ExecuteCommand(selectedFriend.ShowAttackRange);

				circlePoint.transform.position = (selectedFriend.AvatarPosition);
				conqLevelRootView.ShowSelectedMark(selectedFriend);
			}
		}else{
			selectedFriend.Controller.ExecuteCommand(selectedFriend.HideAttackRange);
		}

		// The marker jumps to the raw hit only for hits on this ground inside the bounds; the
		// upper test reads the press raycast and the lower test the current one.
		if(eventData.pointerCurrentRaycast.gameObject != gameObject || eventData.pointerPressRaycast.worldPosition.z > upperBoundZ || eventData.pointerCurrentRaycast.worldPosition.z < lowerBoundZ){
			return;
		}
		circlePoint.transform.position = eventData.pointerCurrentRaycast.worldPosition;
	}
}
