// Stand-in for DOTween (DG.Tweening), an asset-store plug-in: tweens run by the engine stand-in's frame
// loop, moving a value (position, scale, rotation, alpha, volume, typed text) from where it is when the
// tween starts (after its delay) to its target over the duration, with the eases the scripts use. Not
// DOTween's code.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { Linear, InQuad, InOutQuad, InCubic, OutCubic, InQuart, OutQuint, InOutQuint, InExpo, InCirc, OutBack, InOutBack }

    public enum RotateMode { Fast }

    public class Tween
    {
        internal UnityEngine.Object target;
        internal float duration, delay, elapsed;
        /// <summary>
        /// The default ease is Linear in this stub, whereas DOTween gives every tween its default
        /// ease, OutQuad, unless SetEase is called.
        /// </summary>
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
            apply(Evaluate(ease, t));
            return t < 1;
        }

        // 缓动曲线：t 为 0..1 的进度；Back 类会先越过终点再回来。
        static float Evaluate(Ease ease, float t)
        {
            const float back = 1.70158f, inOutBack = back * 1.525f;
            switch (ease)
            {
                case Ease.InQuad: return t * t;
                case Ease.InOutQuad: return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: return 1 - (1 - t) * (1 - t) * (1 - t);
                case Ease.InQuart: return t * t * t * t;
                case Ease.OutQuint: return 1 - (float)Math.Pow(1 - t, 5);
                case Ease.InOutQuint: return t < 0.5f ? 16 * (float)Math.Pow(t, 5) : 1 - 16 * (float)Math.Pow(1 - t, 5);
                case Ease.InExpo: return t <= 0 ? 0 : (float)Math.Pow(2, 10 * t - 10);
                case Ease.InCirc: return 1 - (float)Math.Sqrt(1 - t * t);
                case Ease.OutBack: return 1 + (back + 1) * (float)Math.Pow(t - 1, 3) + back * (t - 1) * (t - 1);
                case Ease.InOutBack:
                    return t < 0.5f
                        ? 2 * t * t * ((inOutBack + 1) * 2 * t - inOutBack)
                        : 1 + 2 * (t - 1) * (t - 1) * ((inOutBack + 1) * 2 * (t - 1) + inOutBack);
                default: return t;
            }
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

        // snapping：每步取整。
        static float Snap(float v, bool snapping) => snapping ? (float)Math.Round(v) : v;

        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
            => Tweener.To(target, () => target.position.x, x => target.position = new Vector3(x, target.position.y, target.position.z), (a, t) => Snap(Lerp(a, endValue, t), snapping), duration);

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
            => Tweener.To(target, () => target.position.y, y => target.position = new Vector3(target.position.x, y, target.position.z), (a, t) => Snap(Lerp(a, endValue, t), snapping), duration);

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
            => Tweener.To(target, () => target.localPosition.x, x => target.localPosition = new Vector3(x, target.localPosition.y, target.localPosition.z), (a, t) => Snap(Lerp(a, endValue, t), snapping), duration);

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
            => Tweener.To(target, () => target.localPosition.y, y => target.localPosition = new Vector3(target.localPosition.x, y, target.localPosition.z), (a, t) => Snap(Lerp(a, endValue, t), snapping), duration);

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
            => Tweener.To(target, () => target.localScale, v => target.localScale = v, (a, t) => Vector3.LerpUnclamped(a, endValue, t), duration);

        public static Tweener DOScale(this Transform target, float endValue, float duration) => target.DOScale(new Vector3(endValue, endValue, endValue), duration);

        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
            => Tweener.To(target, () => target.localScale.x, x => target.localScale = new Vector3(x, target.localScale.y, target.localScale.z), (a, t) => Lerp(a, endValue, t), duration);

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
            => Tweener.To(target, () => target.localScale.y, y => target.localScale = new Vector3(target.localScale.x, y, target.localScale.z), (a, t) => Lerp(a, endValue, t), duration);

        // 世界欧拉角，Fast：按最短角度转。
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
            => Tweener.To(target, () => target.eulerAngles, v => target.eulerAngles = v, (a, t) => LerpAngles(a, endValue, t), duration);

        /// <summary>
        /// The target is turned into Euler angles and each axis eases by its shortest angle, unlike
        /// DOTween, which interpolates the quaternion itself; the two paths can differ when several
        /// axes change at once.
        /// </summary>
        public static Tweener DOLocalRotateQuaternion(this Transform target, Quaternion endValue, float duration)
            => target.DOLocalRotate(Quaternion.Normalize(endValue).eulerAngles, duration);

        // 按最短角度转到目标欧拉角。
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
            => Tweener.To(target, () => target.localEulerAngles, v => target.localEulerAngles = v, (a, t) => LerpAngles(a, endValue, t), duration);

        static Vector3 LerpAngles(Vector3 a, Vector3 b, float t)
            => new Vector3(Mathf.LerpAngle(a.x, b.x, t), Mathf.LerpAngle(a.y, b.y, t), Mathf.LerpAngle(a.z, b.z, t));

        // 只改颜色的透明度。
        static Tweener Fade(UnityEngine.Object target, Func<Color> get, Action<Color> set, float endValue, float duration)
            => Tweener.To(target, () => get().a, a => { Color c = get(); set(new Color(c.r, c.g, c.b, a)); }, (a, t) => Lerp(a, endValue, t), duration);

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
            => Fade(target, () => target.color, c => target.color = c, endValue, duration);

        public static Tweener DOFade(this UnityEngine.UI.Graphic target, float endValue, float duration)
            => Fade(target, () => target.color, c => target.color = c, endValue, duration);

        public static Tweener DOFade(this Material target, float endValue, float duration)
            => Fade(target, () => target.color, c => target.color = c, endValue, duration);

        static Tweener ToColor(UnityEngine.Object target, Func<Color> get, Action<Color> set, Color endValue, float duration)
            => Tweener.To(target, get, set, (a, t) => new Color(Lerp(a.r, endValue.r, t), Lerp(a.g, endValue.g, t), Lerp(a.b, endValue.b, t), Lerp(a.a, endValue.a, t)), duration);

        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration)
            => ToColor(target, () => target.color, c => target.color = c, endValue, duration);

        public static Tweener DOColor(this UnityEngine.UI.Graphic target, Color endValue, float duration)
            => ToColor(target, () => target.color, c => target.color = c, endValue, duration);

        public static Tweener DOFade(this AudioSource target, float endValue, float duration)
            => Tweener.To(target, () => target.volume, v => target.volume = v, (a, t) => Lerp(a, endValue, t), duration);

        // 逐字打出：进度 t 时显示目标文字的前 t 比例。
        public static Tweener DOText(this UnityEngine.UI.Text target, string endValue, float duration)
            => Tweener.To(target, () => 0, n => target.text = endValue.Substring(0, n), (a, t) => (int)Math.Round(endValue.Length * t), duration);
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
