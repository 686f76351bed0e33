// Stand-in for UnityEngine's rendering classes (engine stand-in, see README.md): they keep the
// values set on them and draw nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FilterMode
    {
        Point,
        Bilinear,
        Trilinear
    }

    public enum TextureWrapMode
    {
        Repeat,
        Clamp
    }

    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Default = 7
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
            this.format = format;
        }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }

        /// <summary>Stand-in only: whether Release has been called.</summary>
        public bool released { get; private set; }

        public void Release() { released = true; }

        /// <summary>
        /// Unity may hand back a pooled texture that was released earlier; this stub always builds
        /// a new one, and ReleaseTemporary only sets released.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format)
        {
            return new RenderTexture(width, height, depthBuffer, format);
        }

        public static void ReleaseTemporary(RenderTexture temp) { temp.Release(); }
    }

    public class AnimationClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class Font : Object
    {
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new Shader here; Unity's Shader.Find returns null when no shader has
        /// that name.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    // Material and MaterialPropertyBlock keep named values as the shader would read them.
    public class MaterialProperties : Object
    {
        internal Dictionary<string, object> m_Values = new Dictionary<string, object>();

        T Get<T>(string name)
        {
            object v;
            return m_Values.TryGetValue(name, out v) ? (T)v : default(T);
        }

        public void SetFloat(string name, float value) { m_Values[name] = value; }
        public float GetFloat(string name) { return Get<float>(name); }
        public void SetColor(string name, Color value) { m_Values[name] = value; }
        public Color GetColor(string name) { return Get<Color>(name); }
        public void SetVector(string name, Vector4 value) { m_Values[name] = value; }
        public Vector4 GetVector(string name) { return Get<Vector4>(name); }
        public void SetTexture(string name, Texture value) { m_Values[name] = value; }
        public Texture GetTexture(string name) { return Get<Texture>(name); }
        public bool HasProperty(string name) { return m_Values.ContainsKey(name); }

        internal override Object CloneAsset()
        {
            MaterialProperties copy = (MaterialProperties)base.CloneAsset();
            copy.m_Values = new Dictionary<string, object>(m_Values);
            return copy;
        }
    }

    public class Material : MaterialProperties
    {
        public Material(Shader shader)
        {
            this.shader = shader;
            name = "";
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            m_Values = new Dictionary<string, object>(source.m_Values);
        }

        public Shader shader { get; set; }

        public void SetTextureOffset(string name, Vector2 value) { m_Values[name + "_ST_Offset"] = value; }
        public Vector2 GetTextureOffset(string name)
        {
            object v;
            return m_Values.TryGetValue(name + "_ST_Offset", out v) ? (Vector2)v : Vector2.zero;
        }
    }

    public sealed class MaterialPropertyBlock : MaterialProperties
    {
        public void Clear() { m_Values.Clear(); }
    }

    public class Renderer : Component
    {
        Material[] m_Materials = new Material[0];
        readonly MaterialPropertyBlock m_Block = new MaterialPropertyBlock();

        public bool enabled { get; set; } = true;
        public bool isPartOfStaticBatch { get; internal set; }

        /// <summary>
        /// Unity's materials getter returns copies owned by this renderer; here only the array is
        /// copied, so its entries are the same Material objects that were set.
        /// </summary>
        public Material[] materials
        {
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = (Material[])value.Clone(); }
        }


        /// <summary>
        /// This returns the first Material that was set; Unity instead instantiates a copy for the
        /// renderer the first time material is read.
        /// </summary>
        public Material material
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set
            {
                if (m_Materials.Length == 0)
                    m_Materials = new Material[1];
                m_Materials[0] = value;
            }
        }


        public void GetPropertyBlock(MaterialPropertyBlock properties)
        {
            properties.m_Values = new Dictionary<string, object>(m_Block.m_Values);
        }

        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            m_Block.m_Values = new Dictionary<string, object>(properties.m_Values);
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class Projector : Behaviour
    {
        public Material material { get; set; }
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 2f;
    }

    public static class Graphics
    {
        public struct BlitCall
        {
            public Texture source;
            public RenderTexture dest;
            public Material mat;
            public int pass;
        }

        /// <summary>Stand-in only: the blits made, in order.</summary>
        public static readonly List<BlitCall> Blits = new List<BlitCall>();

        public static void Blit(Texture source, RenderTexture dest) { Blit(source, dest, null, -1); }

        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass)
        {
            Blits.Add(new BlitCall { source = source, dest = dest, mat = mat, pass = pass });
        }
    }

    public static class Gizmos
    {
        public struct Cube
        {
            public Vector3 center;
            public Vector3 size;
            public Color color;
        }

        /// <summary>Stand-in only: the cubes drawn, in order.</summary>
        public static readonly List<Cube> Cubes = new List<Cube>();

        public static Color color { get; set; }

        public static void DrawCube(Vector3 center, Vector3 size)
        {
            Cubes.Add(new Cube { center = center, size = size, color = color });
        }
    }

    public static class StaticBatchingUtility
    {
        public static void Combine(GameObject staticBatchRoot)
        {
            foreach (MeshRenderer r in staticBatchRoot.GetComponentsInChildren<MeshRenderer>(true))
                r.isPartOfStaticBatch = true;
        }
    }

    public class ParticleSystem : Component
    {
        Particle[] m_Particles = new Particle[0];
        internal float m_SimulationSpeed = 1f;
        internal int m_MaxParticles = 1000;

        public struct Particle
        {
            public Vector3 position { get; set; }
        }

        // Setting a module's value reaches its system, as in the engine.
        public struct MainModule
        {
            readonly ParticleSystem m_System;

            internal MainModule(ParticleSystem system) { m_System = system; }

            public float simulationSpeed { get { return m_System.m_SimulationSpeed; } set { m_System.m_SimulationSpeed = value; } }
            public int maxParticles { get { return m_System.m_MaxParticles; } set { m_System.m_MaxParticles = value; } }
        }

        public MainModule main { get { return new MainModule(this); } }

        public int GetParticles(Particle[] particles)
        {
            int n = Math.Min(particles.Length, m_Particles.Length);
            Array.Copy(m_Particles, particles, n);
            return n;
        }

        public void SetParticles(Particle[] particles, int size)
        {
            m_Particles = new Particle[size];
            Array.Copy(particles, m_Particles, size);
        }
    }

    public class Animation : Behaviour
    {
        string m_Playing;

        /// <summary>
        /// This stub always returns true, while Unity returns false when no clip has that name;
        /// nothing ever stops, so IsPlaying stays true for the last name played.
        /// </summary>
        public bool Play(string animation)
        {
            m_Playing = animation;
            return true;
        }

        public bool IsPlaying(string name) { return m_Playing == name; }
    }

    public static class Resources
    {
        /// <summary>Stand-in only: the project's resources by path, as a host or test adds them.</summary>
        public static readonly Dictionary<string, Object> Assets = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        // The asset at the path, else a blank placeholder of the asked type.
        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset;
            if (Assets.TryGetValue(path, out asset) && systemTypeInstance.IsInstanceOfType(asset))
                return asset;
            // Unity returns null for a path with no matching asset; this stub instead builds a
            // placeholder named after the path.
            if (systemTypeInstance == typeof(Material))
                return new Material(Shader.Find("")) { name = path };
            if (systemTypeInstance == typeof(Texture) || systemTypeInstance == typeof(Texture2D))
                return new Texture2D(0, 0) { name = path };
            return new Object { name = path };
        }
    }
}
