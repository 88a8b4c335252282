// Stand-in for iTween, an asset-store tween plug-in: MoveTo / ScaleTo with a Hashtable of x, y, z, time,
// delay and easeType, run by the DOTween stand-in's tween code. Not iTween's code.
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class iTween
{
    public enum EaseType { linear, easeInQuad, easeOutCubic }

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        // An odd trailing argument is silently dropped in this stub, while iTween logs an error
        // and returns null.
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    // 未给的轴保持开始时的值。
    public static void MoveTo(GameObject target, Hashtable args)
        => Run(target, args, () => target.transform.position, v => target.transform.position = v);

    public static void ScaleTo(GameObject target, Hashtable args)
        => Run(target, args, () => target.transform.localScale, v => target.transform.localScale = v);

    static void Run(GameObject target, Hashtable args, System.Func<Vector3> get, System.Action<Vector3> set)
    {
        float? x = Number(args, "x"), y = Number(args, "y"), z = Number(args, "z");
        Tweener.To(target.transform, get, set, (a, t) => Vector3.LerpUnclamped(a, new Vector3(x ?? a.x, y ?? a.y, z ?? a.z), t), Number(args, "time") ?? 1f)
            .SetDelay(Number(args, "delay") ?? 0f).SetEase(Ease(args));
    }

    static float? Number(Hashtable args, string key) => args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : (float?)null;

    static Ease Ease(Hashtable args)
    {
        object e = args["easeType"] ?? args["easetype"];
        switch (e?.ToString().ToLowerInvariant())
        {
            case "easeinquad": return DG.Tweening.Ease.InQuad;
            case "easeoutcubic": return DG.Tweening.Ease.OutCubic;
            // A missing or unknown ease gives linear in this stub, whereas iTween defaults to
            // easeOutExpo.
            default: return DG.Tweening.Ease.Linear;
        }
    }
}
