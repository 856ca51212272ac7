/*
 * Starts and pauses this object's DOTweenAnimation together with every one listed in
 * skullPositons.
 */
using UnityEngine;
using DG.Tweening;

public class SkullRootScript : MonoBehaviour {

	public DOTweenAnimation[] skullPositons;
    DOTweenAnimation myTweenAnimation;

	// Use this for initialization
	void Awake () {
        // Requires a DOTweenAnimation on the same object; without one, RotateSkulls and
        // StopRotateSkulls throw.
        myTweenAnimation = GetComponent<DOTweenAnimation>();
	}

    public void RotateSkulls()
    {
        myTweenAnimation.DOPlay();
        foreach(DOTweenAnimation child in skullPositons)
            child.DOPlay();
    }

    public void StopRotateSkulls()
    {
        // Pausing rather than stopping lets RotateSkulls resume from the same point.
        myTweenAnimation.DOPause();
        foreach (DOTweenAnimation child in skullPositons)
            child.DOPause();
    }

    public void ShowSkullsInRow()
    {
    }
}
