// Stand-in for the post-processing stack's settings (engine stand-in, see README.md): they keep
// the values set on them; nothing is drawn.
namespace UnityEngine.Rendering.PostProcessing
{
    public class ParameterOverride<T>
    {
        public T value;
    }

    public sealed class FloatParameter : ParameterOverride<float>
    {
    }

    public sealed class ColorParameter : ParameterOverride<Color>
    {
    }

    public class PostProcessEffectSettings : Object
    {
        public bool active = true;
    }

    public sealed class ColorGrading : PostProcessEffectSettings
    {
        public FloatParameter temperature = new FloatParameter();
        public FloatParameter tint = new FloatParameter();
        public FloatParameter hueShift = new FloatParameter();
        public FloatParameter saturation = new FloatParameter();
        public FloatParameter brightness = new FloatParameter();
        public FloatParameter contrast = new FloatParameter();
        public ColorParameter colorFilter = new ColorParameter { value = Color.white };
    }
}
