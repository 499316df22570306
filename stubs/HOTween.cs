// Stand-in for the HOTween tweening plug-in: a small working replacement with the members the game calls.
// After its delay a tween takes the property's value at that moment as its start, then each frame sets
// the property (a Vector3, found by name on the target) to start + (end - start) × ease(elapsed / duration).
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
    /// <summary>EaseOutQuad is the ease a tween takes when none is given.</summary>
    public enum EaseType { EaseOutQuad, EaseOutCirc, EaseOutBounce, EaseInBounce }

    public class TweenParms
    {
        internal string property;
        internal Vector3 end;
        internal EaseType ease;
        internal float delay;

        public TweenParms Prop(string p_propName, object p_endVal)
        {
            property = p_propName;
            end = (Vector3)p_endVal;
            return this;
        }

        public TweenParms Ease(EaseType p_easeType)
        {
            ease = p_easeType;
            return this;
        }

        public TweenParms Delay(float p_delay)
        {
            delay = p_delay;
            return this;
        }
    }

    public static class HOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static GameObject runner;

        public static void To(object p_target, float p_duration, TweenParms p_parms)
        {
            if (!runner)
            {
                runner = new GameObject("HOTween");
                runner.hideFlags = HideFlags.HideInHierarchy;
                Object.DontDestroyOnLoad(runner);
                runner.AddComponent<Runner>();
            }
            tweens.Add(new Tween { target = p_target, property = p_target.GetType().GetProperty(p_parms.property), duration = p_duration, parms = p_parms });
        }

        /// <summary>Advances the tweens each frame and drops those whose target is gone.</summary>
        class Runner : MonoBehaviour
        {
            void Update()
            {
                foreach (Tween t in tweens.ToArray())
                {
                    if (!(t.target as Object) || t.Advance()) tweens.Remove(t);
                }
            }
        }

        class Tween
        {
            public object target;
            public PropertyInfo property;
            public float duration, elapsed;
            public TweenParms parms;
            bool begun;
            Vector3 start;

            /// <summary>True once the end value is set.</summary>
            public bool Advance()
            {
                elapsed += Time.deltaTime;
                if (elapsed < parms.delay) return false;
                if (!begun)
                {
                    start = (Vector3)property.GetValue(target);
                    begun = true;
                }
                float t = System.Math.Min(1f, (elapsed - parms.delay) / duration);
                property.SetValue(target, start + (parms.end - start) * Eased(parms.ease, t));
                return t >= 1f;
            }
        }

        static float Eased(EaseType ease, float t)
        {
            switch (ease)
            {
                case EaseType.EaseOutCirc: return (float)System.Math.Sqrt(1f - (t - 1f) * (t - 1f));
                case EaseType.EaseOutBounce: return Bounce(t);
                case EaseType.EaseInBounce: return 1f - Bounce(1f - t);
                default: return t * (2f - t);
            }
        }

        static float Bounce(float t)
        {
            if (t < 1f / 2.75f) return 7.5625f * t * t;
            if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
            if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
            t -= 2.625f / 2.75f;
            return 7.5625f * t * t + 0.984375f;
        }
    }
}
