// Stand-in for DOTweenPro's DG.Tweening.DOTweenAnimation component: builds its tween from its fields when it
// plays (on enable when autoPlay is on, or on DOPlay); DOPause holds it where it is.
using DG.DOTweenPro;
using UnityEngine;
using UnityEngine.UI;

namespace DG.DOTweenPro
{
    /// <summary>What a DOTweenAnimation tweens. Scale uses endValueFloat as a uniform scale, Fade uses
    /// endValueFloat as alpha, Color uses endValueColor, the others use endValueV3.</summary>
    public enum DOTweenAnimationType
    {
        Move,
        LocalMove,
        LocalRotate,
        Scale,
        Fade,
        Color
    }
}

namespace DG.Tweening
{
    public class DOTweenAnimation : MonoBehaviour
    {
        public DOTweenAnimationType animationType;
        public float delay;
        public float duration = 1f;
        public Ease easeType = Ease.OutQuad;
        public int loops = 1;
        public LoopType loopType = LoopType.Restart;
        public bool isFrom;
        public bool autoPlay = true;
        public bool autoKill = true;
        public float endValueFloat;
        public Vector3 endValueV3;
        public Color endValueColor = Color.white;

        /// <summary>The tween last built (null before the first play).</summary>
        public Tween tween;

        bool playOnUpdate;

        void OnEnable()
        {
            // Built on the next update (when autoPlay is on then), so fields set right after a spawn are used.
            playOnUpdate = true;
        }

        void Update()
        {
            if (!playOnUpdate) return;
            playOnUpdate = false;
            if (autoPlay) CreateTween();
        }

        /// <summary>Resumes the paused tween, or builds and plays a new one when there is none alive.</summary>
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
            tween = null;
            Transform tr = transform;
            Tweener t = null;
            switch (animationType)
            {
                case DOTweenAnimationType.Move:
                    t = tr.DOMove(endValueV3, duration);
                    break;
                case DOTweenAnimationType.LocalMove:
                    t = DOTween.Add(new ValueTweener<Vector3>(() => tr.localPosition, v => tr.localPosition = v,
                        endValueV3, Lerps.V3), duration, tr);
                    break;
                case DOTweenAnimationType.LocalRotate:
                    t = DOTween.Add(new ValueTweener<Vector3>(() => tr.localEulerAngles, v => tr.localEulerAngles = v,
                        endValueV3, Lerps.V3), duration, tr);
                    break;
                case DOTweenAnimationType.Scale:
                    t = tr.DOScale(endValueFloat, duration);
                    break;
                case DOTweenAnimationType.Fade:
                case DOTweenAnimationType.Color:
                    t = ColorTween();
                    break;
            }
            if (t == null) return;
            t.SetDelay(delay).SetEase(easeType).SetLoops(loops, loopType);
            if (isFrom) t.From();
            t.autoKill = autoKill;
            tween = t;
        }

        Tweener ColorTween()
        {
            bool fade = animationType == DOTweenAnimationType.Fade;
            SpriteRenderer sr = GetComponent<SpriteRenderer>();
            if (sr != null)
                return fade ? sr.DOFade(endValueFloat, duration)
                    : DOTween.Add(new ValueTweener<Color>(() => sr.color, v => sr.color = v, endValueColor, Lerps.Color), duration, sr);
            Graphic g = GetComponent<Graphic>();
            if (g != null)
                return fade
                    ? DOTween.Add(new ValueTweener<float>(() => g.color.a, v =>
                    {
                        Color c = g.color;
                        g.color = new Color(c.r, c.g, c.b, v);
                    }, endValueFloat, Lerps.Float), duration, g)
                    : DOTween.Add(new ValueTweener<Color>(() => g.color, v => g.color = v, endValueColor, Lerps.Color), duration, g);
            Debug.LogWarning("DOTweenAnimation on " + name + ": no SpriteRenderer or Graphic to " + animationType);
            return null;
        }
    }
}
