// Stand-in for iTween, the tweening library: a small working replacement with the calls that the
// scripts make. Each tween is a component on its target, so it ends with its object, and moves the
// position, scale or z angle from its value now to the target over its time (linear easing).
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear }
    public enum LoopType { pingPong }

    string kind;
    Vector3 from;
    Vector3 to;
    float duration;
    float elapsed;
    bool pingPong;
    bool done;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        Launch(target, "move", position, time, false);
    }

    /// <summary>x, y, time and looptype; an axis left out keeps its value. No hierarchy, so islocal changes nothing.</summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, "move", Axes(args, target.transform.position), Duration(args), Loops(args));
    }

    public static void ScaleTo(GameObject target, Vector3 scale, float time)
    {
        Launch(target, "scale", scale, time, false);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Vector3 scale = args.ContainsKey("scale") ? (Vector3)args["scale"] : Axes(args, target.transform.localScale);
        Launch(target, "scale", scale, Duration(args), Loops(args));
    }

    /// <summary>z in degrees.</summary>
    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, "rotate", Axes(args, target.transform.eulerAngles), Duration(args), Loops(args));
    }

    /// <summary>The amount is in whole turns.</summary>
    public static void RotateBy(GameObject target, Vector3 amount, float time)
    {
        Launch(target, "rotate", target.transform.eulerAngles + amount * 360f, time, false);
    }

    static Vector3 Axes(Hashtable args, Vector3 now)
    {
        return new Vector3(Axis(args, "x", now.x), Axis(args, "y", now.y), Axis(args, "z", now.z));
    }

    static float Axis(Hashtable args, string key, float now)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : now;
    }

    static bool Loops(Hashtable args)
    {
        return Equals(args["looptype"], LoopType.pingPong);
    }

    static float Duration(Hashtable args)
    {
        return Axis(args, "time", 1f);
    }

    /// <summary>A new tween of the same kind replaces the one running on the object.</summary>
    static void Launch(GameObject target, string kind, Vector3 to, float time, bool pingPong)
    {
        iTween tween = Array.Find(target.GetComponents<iTween>(), t => t.kind == kind && !t.done);
        if (tween == null)
        {
            tween = target.AddComponent<iTween>();
            tween.kind = kind;
        }
        tween.from = tween.value;
        tween.to = to;
        tween.duration = time;
        tween.elapsed = 0f;
        tween.pingPong = pingPong;
    }

    Vector3 value
    {
        get
        {
            if (kind == "move")
                return transform.position;
            return kind == "scale" ? transform.localScale : transform.eulerAngles;
        }
        set
        {
            if (kind == "move")
                transform.position = value;
            else if (kind == "scale")
                transform.localScale = value;
            else
                transform.eulerAngles = value;
        }
    }

    void Update()
    {
        if (done)
            return;
        elapsed += Time.deltaTime;
        float t = duration > 0f ? Math.Min(elapsed / duration, 1f) : 1f;
        value = from * (1f - t) + to * t;
        if (t < 1f)
            return;
        if (pingPong)
        {
            Vector3 back = from;
            from = to;
            to = back;
            elapsed = 0f;
        }
        else
        {
            done = true;
            Destroy(this);
        }
    }
}
