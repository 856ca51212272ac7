/*
 * On click, tells the detail view to select the character index this object holds; myIndex stays
 * -1 until assigned from outside.
 */
using DarkTonic.MasterAudio;
using UnityEngine;
using UnityEngine.EventSystems;
using DarkTonic.CoreGameKit;
using DG.Tweening;


public class KeepMyIndexScript : MonoBehaviour, IPointerClickHandler
{
	public ConqShowCharDetailView conqShowCharDetailView;

    public int myIndex = -1;

    public void OnPointerClick(PointerEventData eventData)
    {
	conqShowCharDetailView.SetCurSelectedCharIndex( myIndex );
    }
}
