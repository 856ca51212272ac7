/*
 * On Start, scales the object from zero up to its current scale with a bounce, five times.
 */
using UnityEngine;
using DG.Tweening;

public class TextTween : MonoBehaviour {

	void Start () {

        transform.DOScale(new Vector3(0f, 0f, 0f), 1).From().SetEase(Ease.OutBounce).SetLoops(5);
    }
}
