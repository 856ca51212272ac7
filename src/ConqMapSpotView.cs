/*
 * Opens and closes a map spot's menu as the player arrow comes near or moves away. Each spot
 * subscribes to the arrow's position changes and compares the distance with its own position,
 * which is captured once in Awake. The isMenuOpened flag makes the show and hide steps run only
 * when the arrow crosses the 5-unit boundary.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;
using UniRx;

public class ConqMapSpotView : ConqMapSpotViewViewBase
{
	
	Tweener tweener;
	Tweener tweener2;
	public UnityEvent inSpot;
	public UnityEvent outSpot;
	Vector3 myPosition;
	bool isMenuOpened = false;
	GameObject newMark;
	GameObject selectMark;
	MenuManager menuManager;
	
	public override void Awake ()
	{
		base.Awake ();
		myPosition = transform.position;
		// The NewMark and SelectMark children and an object named Menu_Spots must exist, or these
		// lookups fail.
		newMark = transform.FindChild ("NewMark").gameObject;
		selectMark = transform.FindChild ("SelectMark").gameObject;
		menuManager = GameObject.Find ("Menu_Spots").GetComponent<MenuManager> ();
	}
	
	public override void Start ()
	{
		GameObject.Find ("Player").GetComponent<PlayerArrowView>().ConqPlayerArrow.AvatarPositionProperty
			.DistinctUntilChanged()
				.Subscribe(ContactCheck)
				.DisposeWith(gameObject);
	}
	
	void ContactCheck (Vector3 playerArrowPosition)
	{
		// Moving within 5 units hides all other menus and fires inSpot once; moving out to 5 units
		// or more fires outSpot once.
		if (Vector3.Distance(myPosition, playerArrowPosition) < 5) {
			if (!isMenuOpened) {
				ShowSpotMenu ();
				isMenuOpened = true;
			}
		} else {
			if (isMenuOpened) {
				HideSpotMenu ();
				isMenuOpened = false;
			}
		}
	}
	
	void ShowSpotMenu ()
	{
		menuManager.HideAllMenus ();
		inSpot.Invoke ();
		selectMark.SetActive (true);
	}
	
	public void HideSpotMenu ()
	{
		outSpot.Invoke ();
		selectMark.SetActive (false);
	}
	
	public void ShowNewMark ()
	{
		newMark.SetActive (true);
	}
	
	protected override System.IObservable<Vector3> GetAvatarPositionObservable ()
	{
		return PositionAsObservable;
	}
}
