// Stand-in for DOTween (DG.Tweening), an asset-store plug-in: tweens run by the engine stand-in's frame
// loop, moving a value from where it is when the tween starts (after its delay) to its target over the
// duration, with the eases the scripts use. Not DOTween's code.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { Linear, InOutQuad }

    public class Tween
    {
        internal UnityEngine.Object target;
        internal float duration, delay, elapsed;
        internal Ease ease = Ease.Linear;
        internal Action start;
        internal Action<float> apply;
        bool started;

        internal Tween()
        {
            World.tickers.Add(Tick);
        }

        // 每帧推进；返回 false 时从帧循环中移除。
        bool Tick()
        {
            if (!target) return false;
            elapsed += Time.deltaTime;
            if (elapsed < delay) return true;
            if (!started) { started = true; start(); }
            float t = duration <= 0 ? 1 : Mathf.Clamp01((elapsed - delay) / duration);
            apply(ease == Ease.InOutQuad ? (t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t)) : t);
            return t < 1;
        }

    }

    public class Tweener : Tween
    {
        internal static Tweener To<T>(UnityEngine.Object target, Func<T> get, Action<T> set, Func<T, float, T> lerpFrom, float duration)
        {
            T from = default;
            return new Tweener { target = target, duration = duration, start = () => from = get(), apply = t => set(lerpFrom(from, t)) };
        }
    }

    public static class ShortcutExtensions
    {
        static float Lerp(float a, float b, float t) => a + (b - a) * t;

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
            => Tweener.To(target, () => target.position, v => target.position = v, (a, t) => Vector3.LerpUnclamped(a, endValue, t), duration);

        public static Tweener DOMoveX(this Transform target, float endValue, float duration)
            => Tweener.To(target, () => target.position.x, x => target.position = new Vector3(x, target.position.y, target.position.z), (a, t) => Lerp(a, endValue, t), duration);

        public static Tweener DOMoveY(this Transform target, float endValue, float duration)
            => Tweener.To(target, () => target.position.y, y => target.position = new Vector3(target.position.x, y, target.position.z), (a, t) => Lerp(a, endValue, t), duration);

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
            => Tweener.To(target, () => target.localPosition.x, x => target.localPosition = new Vector3(x, target.localPosition.y, target.localPosition.z), (a, t) => Lerp(a, endValue, t), duration);

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
            => Tweener.To(target, () => target.localPosition.y, y => target.localPosition = new Vector3(target.localPosition.x, y, target.localPosition.z), (a, t) => Lerp(a, endValue, t), duration);

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
            => Tweener.To(target, () => target.localScale, v => target.localScale = v, (a, t) => Vector3.LerpUnclamped(a, endValue, t), duration);

        public static Tweener DOScale(this Transform target, float endValue, float duration) => target.DOScale(new Vector3(endValue, endValue, endValue), duration);

        // 按最短角度转到目标欧拉角。
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
            => Tweener.To(target, () => target.localEulerAngles, v => target.localEulerAngles = v, (a, t) => new Vector3(
                Mathf.LerpAngle(a.x, endValue.x, t), Mathf.LerpAngle(a.y, endValue.y, t), Mathf.LerpAngle(a.z, endValue.z, t)), duration);

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
            => Tweener.To(target, () => target.color.a, a => target.color = new Color(target.color.r, target.color.g, target.color.b, a), (a, t) => Lerp(a, endValue, t), duration);
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }
    }
}
