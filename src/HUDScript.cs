/*
 * Spawns pooled floating text labels over a character and keeps the HUD unmirrored when the
 * character flips. ShowText takes a Text prefab from the pool, parented under the first child. The
 * overloads then recolour or resize the most recent label through textTarget.
 */
using UnityEngine;
using UnityEngine.UI;
using DG;
using DG.Tweening;
using DarkTonic.CoreGameKit;

public class HUDScript : MonoBehaviour {

	Transform textTargetPrefab;
	Transform textTarget;

	Transform thisTransform;
	public Transform transform
	{
		get
		{
			if(thisTransform == null)
			{
				thisTransform = base.transform;
			}
			return thisTransform;
		}
	}
	void Awake()
	{
		textTargetPrefab = Resources.Load<Transform>("Prefabs/UIPrefab/Text");
	}

	void Update()
	{

		// Cancels the parent's flip: a parent x scale of -2 with a local -1 gives a world x scale
		// of 2, so text never reads backwards.
		if(transform.parent.localScale.x < 0)
		{
			transform.localScale = new Vector3(-1f, 1, 1);
		}
		else
		{
			transform.localScale = new Vector3(1,1,1);
		}
	}

	public void ShowText(string text)
	{
		textTarget = PoolBoss.Spawn(textTargetPrefab, transform.position, transform.rotation, transform.GetChild(0));
		textTarget.GetComponent<Text>().text = text;
		textTarget.GetComponent<Text>().color = Color.white;
	}

	public void ShowText(string text, Color color)
	{
		ShowText(text);
		textTarget.GetComponent<Text>().color = color;
	}

	public void ShowText(string text, float sizeFactor)
	{
		ShowText(text);
		textTarget.GetComponent<DOTweenAnimation>().endValueFloat = sizeFactor;
	}

	public void ShowText(string text, Color color, float sizeFactor)
	{
		ShowText(text);
		textTarget.GetComponent<Text>().color = color;
		// A sizeFactor of 2 doubles the spawned label's scale, sets the tween's end value to 2 and
		// gives a 0.4 second duration.
		textTarget.localScale *= sizeFactor;
		textTarget.GetComponent<DOTweenAnimation>().endValueFloat = sizeFactor;
		textTarget.GetComponent<DOTweenAnimation>().duration = 0.2f*sizeFactor;
	}

}
