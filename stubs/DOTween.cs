// Stand-in for DOTween (DG.Tweening), the tweening library: a small working replacement with the
// calls that the scripts make. Each tween is a component on its target, so it ends with the scene;
// easing is linear.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { OutBack }
    public enum LoopType { Yoyo }

    public class Tweener : MonoBehaviour
    {
        Func<Vector3> get;
        Action<Vector3> set;
        Vector3 from;
        Vector3 to;
        float duration;
        float delay;
        float elapsed;
        int loops = 1;
        bool running;

        internal static Tweener On(Component target, Func<Vector3> get, Action<Vector3> set, Vector3 to, float duration)
        {
            Tweener tween = target.gameObject.AddComponent<Tweener>();
            tween.get = get;
            tween.set = set;
            tween.to = to;
            tween.duration = duration;
            return tween;
        }

        /// <summary>
        /// The ease argument is dropped in this stub, unlike DOTween, where Ease.OutBack makes the
        /// value overshoot its end and then settle back onto it.
        /// </summary>
        public Tweener SetEase(Ease ease)
        {
            return this;
        }

        public Tweener SetDelay(float delay)
        {
            this.delay = delay;
            return this;
        }

        /// <summary>-1 loops without end; each loop goes back the way it came.</summary>
        public Tweener SetLoops(int loops, LoopType loopType)
        {
            this.loops = loops;
            return this;
        }

        void Update()
        {
            elapsed += Time.deltaTime;
            if (elapsed < delay)
                return;
            if (!running)
            {
                from = get();
                running = true;
            }
            float t = duration > 0f ? Math.Min((elapsed - delay) / duration, 1f) : 1f;
            set(from * (1f - t) + to * t);
            if (t < 1f)
                return;
            if (--loops == 0)
            {
                Destroy(this);
                return;
            }
            Vector3 back = from;
            from = to;
            to = back;
            elapsed = delay;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return Tweener.On(target, () => new Vector3(target.color.a, 0f, 0f), v => target.color.a = v.x, new Vector3(endValue, 0f, 0f), duration);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Tweener.On(target, () => target.localScale, v => target.localScale = v, endValue, duration);
        }
    }
}
