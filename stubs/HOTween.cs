// Stand-in for the HOTween tweening plug-in: a float or Vector3 property or field of the target moves
// from its value to the end value over the duration, after the delay, driven by the engine's frames.
// A new tween of the same target and property replaces the running one.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Holoville.HOTween
{
    public enum EaseType { EaseOutQuad, EaseOutBack }

    public class TweenParms
    {
        internal readonly Dictionary<string, object> mProps = new Dictionary<string, object>();

        public TweenParms Prop(string propName, object endValue)
        {
            mProps[propName] = endValue;
            return this;
        }
    }

    public static class HOTween
    {
        class Tween
        {
            public object Target, Start, End;
            public string Prop;
            public PropertyInfo Property;
            public FieldInfo Field;
            public float Duration, Delay, Elapsed;
            public bool Relative, Started;
            public EaseType Ease;
        }

        static readonly List<Tween> msTweens = new List<Tween>();

        public static void To(object target, float duration, TweenParms parms)
        {
            foreach (KeyValuePair<string, object> p in parms.mProps)
                To(target, duration, p.Key, p.Value, false, EaseType.EaseOutQuad, 0f);
        }

        public static void To(object target, float duration, string propName, object endValue, bool isRelative, EaseType easeType, float delay)
        {
            msTweens.RemoveAll(t => t.Target == target && t.Prop == propName);
            msTweens.Add(new Tween { Target = target, Prop = propName, End = endValue, Duration = duration, Delay = delay, Relative = isRelative, Ease = easeType,
                Property = target.GetType().GetProperty(propName), Field = target.GetType().GetField(propName) });
        }

        internal static void Clear() { msTweens.Clear(); }

        internal static void Step(float deltaTime)
        {
            foreach (Tween t in msTweens.ToArray())
                if (!Advance(t, deltaTime))
                    msTweens.Remove(t);
        }

        // False once the tween is done or its target destroyed.
        static bool Advance(Tween tw, float deltaTime)
        {
            UnityEngine.Object unityTarget = tw.Target as UnityEngine.Object;
            if ((object)unityTarget != null && unityTarget == null)
                return false;
            if ((tw.Elapsed += deltaTime) < tw.Delay)
                return true;
            if (!tw.Started)
            {
                tw.Started = true;
                tw.Start = tw.Property != null ? tw.Property.GetValue(tw.Target) : tw.Field.GetValue(tw.Target);
                if (tw.Relative)
                    tw.End = Lerp(tw.Start, tw.End, 1f, true);
            }
            float t = tw.Duration <= 0f ? 1f : Math.Min(1f, (tw.Elapsed - tw.Delay) / tw.Duration), u = t - 1f;
            float e = tw.Ease == EaseType.EaseOutBack ? 1f + 2.70158f * u * u * u + 1.70158f * u * u : 1f - u * u;
            object value = Lerp(tw.Start, tw.End, e, false);
            if (tw.Property != null)
                tw.Property.SetValue(tw.Target, value);
            else
                tw.Field.SetValue(tw.Target, value);
            return t < 1f;
        }

        // from + (to - from) * e, or from + to * e when to is an offset.
        static object Lerp(object from, object to, float e, bool toIsOffset)
        {
            if (from is float)
                return (float)from + (Convert.ToSingle(to) - (toIsOffset ? 0f : (float)from)) * e;
            UnityEngine.Vector3 a = (UnityEngine.Vector3)from;
            return a + ((UnityEngine.Vector3)to - (toIsOffset ? UnityEngine.Vector3.zero : a)) * e;
        }
    }
}
