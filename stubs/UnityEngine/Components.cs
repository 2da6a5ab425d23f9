// Stand-in for the Unity engine's built-in components and assets: a plain replacement that lets the game's
// scripts run outside Unity. Nothing is drawn or heard; the state is kept for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        public Color color = Color.white;

        public Material()
        {
        }

        public Material(Material _source)
        {
            color = _source.color;
        }
    }

    public class Renderer : Component
    {
        [SerializeField]
        Material m_material;
        bool m_bOwnMaterial;

        /// <summary>
        /// As in Unity, the first read gives this renderer a material of its own.
        /// </summary>
        public Material material
        {
            get
            {
                if (!m_bOwnMaterial)
                {
                    m_material = m_material == null ? new Material() : new Material(m_material);
                    m_bOwnMaterial = true;
                }
                return m_material;
            }
            set
            {
                m_material = value;
                m_bOwnMaterial = true;
            }
        }
    }

    public enum TransparencySortMode
    {
        Default,
        Perspective,
        Orthographic,
    }

    /// <summary>
    /// Orthographic, size 5, on a 640x480 screen centred on the camera.
    /// </summary>
    public class Camera : Behaviour
    {
        public TransparencySortMode transparencySortMode;

        public static Camera main
        {
            // Gives the first active, enabled camera in scene order whatever its tag, unlike
            // Unity, where Camera.main is the first enabled camera tagged MainCamera.
            get { return allCameras.Length > 0 ? allCameras[0] : null; }
        }

        public static Camera[] allCameras
        {
            get
            {
                List<Camera> cameras = new List<Camera>();
                foreach (GameObject gameObject in Engine.s_objects)
                {
                    Camera camera = gameObject.GetComponent<Camera>();
                    if (gameObject.activeSelf && camera != null && camera.enabled)
                    {
                        cameras.Add(camera);
                    }
                }
                return cameras.ToArray();
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 _position)
        {
            // The camera's rotation is never used, unlike Unity. With 48 pixels a unit, the screen
            // point (368, 240, 10) maps to the camera's position plus (1, 0, 10).
            const float PixelsPerUnit = 480f / (2 * 5f);
            Vector3 center = transform.position;
            return new Vector3(center.x + (_position.x - 320f) / PixelsPerUnit, center.y + (_position.y - 240f) / PixelsPerUnit, center.z + _position.z);
        }
    }

    /// <summary>
    /// Move moves the transform by the motion; nothing collides.
    /// </summary>
    public class CharacterController : Component
    {
        public float height = 2f;
        public Vector3 center;

        public void Move(Vector3 _motion)
        {
            transform.position = transform.position + _motion;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool playOnAwake = true;
        bool m_bPlaying;

        /// <summary>
        /// Plays only while enabled.
        /// </summary>
        public bool isPlaying
        {
            get { return m_bPlaying && enabled; }
        }

        public void Play()
        {
            m_bPlaying = enabled;
        }

        public void Stop()
        {
            m_bPlaying = false;
        }
    }

    public class Texture2D : Object
    {
        int m_width;
        int m_height;

        public Texture2D(int _width, int _height)
        {
            m_width = _width;
            m_height = _height;
        }

        public int width
        {
            get { return m_width; }
        }

        public int height
        {
            get { return m_height; }
        }
    }

    public class TextAsset : Object
    {
        string m_text;

        public TextAsset(string _text)
        {
            m_text = _text;
        }

        public string text
        {
            get { return m_text; }
        }
    }

    public enum WrapMode
    {
        Default,
    }

    public struct Keyframe
    {
    }

    public class AnimationCurve
    {
        List<Keyframe> m_keys = new List<Keyframe>();
        public WrapMode preWrapMode;
        public WrapMode postWrapMode;

        public Keyframe[] keys
        {
            get { return m_keys.ToArray(); }
        }

        /// <summary>
        /// Appends the key and returns its place in the list, unlike Unity, which keeps keys sorted
        /// by time and returns -1 when a key at that time already exists.
        /// </summary>
        public int AddKey(Keyframe _key)
        {
            m_keys.Add(_key);
            return m_keys.Count - 1;
        }

        public void RemoveKey(int _index)
        {
            m_keys.RemoveAt(_index);
        }
    }
}
