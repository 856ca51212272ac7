/*
 * Slides this object between the screen positions of obj1 and obj2, two seconds per pass, for loop
 * passes, then deactivates it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


public class MoveInObjects2 : MonoBehaviour {
	
	public Transform obj1, obj2;
	public Canvas canvas;
	
	public int loop;
	int curLoopNum;
	
	void OnEnable()
	{
		curLoopNum = 0;
		transform.position = Camera.main.WorldToScreenPoint(obj1.transform.position);

		Move();
	}
	
	void Move()
	{
		curLoopNum++;
		
		// With loop 2 the passes run at counts 1 and 2, and count 3 ends the cycle.
		if(curLoopNum>loop)
		{
			this.gameObject.SetActive(false);
			curLoopNum = 0;
			return;
		}
		
		transform.position = Camera.main.WorldToScreenPoint(obj1.transform.position);

		transform.DOMove(Camera.main.WorldToScreenPoint(obj2.transform.position), 2f).OnComplete(Move);
	}
}
