// Stand-in for UnityEngine.AnimationCurve and Keyframe (engine stand-in, see README.md): real
// evaluation, a cubic Hermite segment between keys from their tangents, clamped at the ends.
namespace UnityEngine
{
    public struct Keyframe
    {
        public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
        }

        public float time { get; set; }
        public float value { get; set; }
        public float inTangent { get; set; }
        public float outTangent { get; set; }
    }

    public class AnimationCurve
    {
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

        /// <summary>
        /// The getter returns the stored array itself, so editing its elements changes the curve.
        /// In Unity, keys returns a copy that must be assigned back.
        /// </summary>
        public Keyframe[] keys { get; set; }

        public float Evaluate(float time)
        {
            Keyframe[] k = keys;
            if (k == null || k.Length == 0)
                return 0f;
            if (time <= k[0].time)
                return k[0].value;
            for (int i = 0; i < k.Length - 1; i++)
            {
                Keyframe a = k[i], b = k[i + 1];
                if (time > b.time)
                    continue;
                float dt = b.time - a.time;
                if (dt <= 0f)
                    return b.value;
                float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
                return (2 * t3 - 3 * t2 + 1) * a.value + (t3 - 2 * t2 + t) * a.outTangent * dt
                     + (-2 * t3 + 3 * t2) * b.value + (t3 - t2) * b.inTangent * dt;
            }
            return k[k.Length - 1].value;
        }
    }
}
