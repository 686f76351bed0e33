// Stand-in for UnityEngine.Camera, Screen and Ray (engine stand-in, see README.md): the camera draws
// nothing, but its projection between world, viewport and screen is real math.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags
    {
        Skybox = 1,
        Color = 2,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }

    public static class Screen
    {
        /// <summary>Settable by a host or test, as the device's screen.</summary>
        public static int width = 1920;
        public static int height = 1080;
        public static float dpi = 96f;
    }

    public struct Ray
    {
        Vector3 m_Origin;
        Vector3 m_Direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            m_Origin = origin;
            m_Direction = direction.normalized;
        }

        public Vector3 origin { get { return m_Origin; } set { m_Origin = value; } }
        public Vector3 direction { get { return m_Direction; } set { m_Direction = value.normalized; } }
        public Vector3 GetPoint(float distance) { return m_Origin + m_Direction * distance; }
    }

    public class Camera : Behaviour
    {
        float m_Aspect = -1f;

        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float depth;
        public int cullingMask = -1;
        public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public bool allowHDR;
        public RenderTexture targetTexture;

        /// <summary>The first enabled camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in Object.FindObjectsOfType<Camera>())
                {
                    if (c.CompareTag("MainCamera"))
                        return c;
                }
                return null;
            }
        }

        public int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        public int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

        public float aspect
        {
            get { return m_Aspect > 0f ? m_Aspect : (float)pixelWidth / pixelHeight; }
            set { m_Aspect = value; }
        }

        // Half the view's height and width at one unit in front of the camera (or the orthographic half sizes).
        float HalfHeight { get { return orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float scale = orthographic ? 1f : v.z;
            float hh = HalfHeight * scale, hw = hh * aspect;
            return new Vector3(0.5f + v.x / (2f * hw), 0.5f + v.y / (2f * hh), v.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float scale = orthographic ? 1f : position.z;
            float hh = HalfHeight * scale, hw = hh * aspect;
            Vector3 local = new Vector3((position.x - 0.5f) * 2f * hw, (position.y - 0.5f) * 2f * hh, position.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z));
        }

        // Each enabled camera hands its picture to the image effects on its object, as the engine does.
        internal static void RenderAll()
        {
            foreach (Camera cam in Object.FindObjectsOfType<Camera>())
            {
                // In this stub the source texture is new on every frame and holds no rendered
                // picture, and every image effect on the camera gets this same source with
                // targetTexture as its destination. Unity renders the view into the source and
                // chains several effects, so each effect's output is the next one's input.
                RenderTexture source = new RenderTexture(cam.pixelWidth, cam.pixelHeight, 24);
                foreach (MonoBehaviour mb in cam.GetComponents<MonoBehaviour>())
                {
                    if (mb.isActiveAndEnabled && mb.m_Started)
                        mb.Call("OnRenderImage", source, cam.targetTexture);
                }
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            if (orthographic)
                return new Ray(near, transform.forward);
            return new Ray(near, near - transform.position);
        }
    }

    public class AudioListener : Behaviour
    {
    }
}
