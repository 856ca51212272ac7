// Stand-in for DOTweenPro's DG.Tweening.DOTweenAnimation component: the scale animation the game's code sets up
// (endValueFloat, duration). It plays on the update after each enable, so values set right after a pool spawn are
// used; DOPlay resumes or replays it, DOPause holds it where it is.
using UnityEngine;

namespace DG.Tweening
{
    public class DOTweenAnimation : MonoBehaviour
    {
        public float duration = 1f;
        public float endValueFloat;

        Tween tween;
        bool playOnUpdate;

        void OnEnable()
        {
            playOnUpdate = true;
        }

        void Update()
        {
            if (!playOnUpdate) return;
            playOnUpdate = false;
            CreateTween();
        }

        public void DOPlay()
        {
            playOnUpdate = false;
            if (tween != null && tween.active) tween.Play();
            else CreateTween();
        }

        public void DOPause()
        {
            playOnUpdate = false;
            if (tween != null) tween.Pause();
        }

        void CreateTween()
        {
            if (tween != null) tween.Kill();
            tween = transform.DOScale(endValueFloat, duration);
        }
    }
}
