// Stand-in for DOTween (DG.Tweening), an asset-store plug-in: tweens run by the engine stand-in's frame
// loop, moving a value from where it is when the tween starts to its target over the duration. Not DOTween's code.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { Linear, InOutQuad }

    public class Tween
    {
        internal UnityEngine.Object target;
        internal float duration, elapsed;
        internal Ease ease = Ease.Linear;
        internal Action start;
        internal Action<float> apply;
        bool started, killed;

        internal Tween()
        {
            World.tickers.Add(Tick);
        }

        // 每帧推进；返回 false 时从帧循环中移除。
        bool Tick()
        {
            if (killed || !target) return false;
            if (!started) { started = true; start(); }
            elapsed += Time.deltaTime;
            float t = duration <= 0 ? 1 : Mathf.Clamp01(elapsed / duration);
            apply(Eased(t));
            return t < 1;
        }

        float Eased(float t) => ease == Ease.InOutQuad ? (t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t)) : t;

        public void Kill() => killed = true;
    }

    public class Tweener : Tween { }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            float from = 0;
            return new Tweener
            {
                target = target,
                duration = duration,
                start = () => from = target.localPosition.x,
                apply = t => target.localPosition = new Vector3(from + (endValue - from) * t, target.localPosition.y, target.localPosition.z),
            };
        }

        // 按最短角度转到目标欧拉角。
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
        {
            var from = Vector3.zero;
            return new Tweener
            {
                target = target,
                duration = duration,
                start = () => from = target.localEulerAngles,
                apply = t => target.localEulerAngles = new Vector3(Mathf.LerpAngle(from.x, endValue.x, t),
                    Mathf.LerpAngle(from.y, endValue.y, t), Mathf.LerpAngle(from.z, endValue.z, t)),
            };
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }
    }
}
