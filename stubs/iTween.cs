// Small working replacement for the iTween tweening plug-in, which can't be had here: Hash, MoveTo
// (key "y") and AudioTo (key "volume"), each tweening frame by frame through the engine's loop.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { easeInBack, easeOutQuad }

    float from, to, duration, elapsed;
    EaseType ease;
    Action<float> apply;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Transform t = target.transform;
        Tween(target, args, t.position.y, Convert.ToSingle(args["y"]), y => t.position = new Vector3(t.position.x, y, t.position.z));
    }

    public static void AudioTo(GameObject target, Hashtable args)
    {
        AudioSource source = target.GetComponent<AudioSource>();
        Tween(target, args, source.volume, Convert.ToSingle(args["volume"]), v => source.volume = v);
    }

    static void Tween(GameObject target, Hashtable args, float from, float to, Action<float> apply)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.from = from;
        tween.to = to;
        tween.duration = Convert.ToSingle(args["time"]);
        tween.ease = (EaseType)args["easetype"];
        tween.apply = apply;
    }

    void Update()
    {
        // A finished tween stays on its object and does nothing; the real iTween removes its
        // component when done.
        if (elapsed >= duration)
            return;
        elapsed += Time.deltaTime;
        float t = Math.Min(elapsed / duration, 1f);
        float eased = ease == EaseType.easeInBack ? t * t * (2.70158f * t - 1.70158f) : t * (2f - t);
        apply(t >= 1f ? to : from + (to - from) * eased);
    }
}
