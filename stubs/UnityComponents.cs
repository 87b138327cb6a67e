// Stand-in for the Unity engine's components and assets that the scripts touch: animator, camera,
// textures, materials, projector, GL, renderer, particles, canvas, colliders and ray casts, audio,
// coroutine waits and the canvas helpers. Nothing is drawn or played: no renderer or audio device is
// rebuilt; the values are kept so that the scripts and the host can read them back.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum HideFlags
    {
        None = 0,
        HideAndDontSave = 61
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// Host side: the last trigger set and the last state played.
        /// </summary>
        public string lastTrigger;
        public string lastState;

        public void SetTrigger(string name) { lastTrigger = name; }
        public void Play(string stateName) { lastState = stateName; }
    }

    public enum CameraClearFlags
    {
        Skybox = 1,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }

    public class Camera : Behaviour
    {
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Color backgroundColor;
        public int cullingMask = -1;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public RenderTexture targetTexture;
    }

    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth = 0)
        {
            this.width = width;
            this.height = height;
        }

        public void Release() { }
    }

    public class Sprite : Object
    {
        public Rect rect = new Rect(0, 0, 100, 100);
    }

    public class Shader : Object
    {
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Texture> mTextures = new Dictionary<string, Texture>();

        public Color color;
        public int passCount { get { return 1; } }

        Material() { }

        public Material(Shader shader) { name = shader.name; }

        public bool SetPass(int pass) { return true; }
        public void SetTexture(string propertyName, Texture value) { mTextures[propertyName] = value; }
        public Texture GetTexture(string propertyName) { return mTextures.GetValueOrDefault(propertyName); }
    }

    public class Projector : Behaviour
    {
        public bool orthographic;
        public float orthographicSize = 10f;
        public float nearClipPlane = 0.1f;
        public float farClipPlane = 100f;
        public int ignoreLayers;
        public Material material;
    }

    /// <summary>
    /// Immediate-mode drawing calls: no-ops, as nothing is drawn.
    /// </summary>
    public static class GL
    {
        public const int QUADS = 7;

        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void LoadOrtho() { }
        public static void Begin(int mode) { }
        public static void End() { }
        public static void TexCoord2(float x, float y) { }
        public static void Vertex3(float x, float y, float z) { }
    }

    public class Renderer : Component
    {
        public string sortingLayerName = "Default";
        public int sortingOrder;
    }

    public class ParticleSystem : Component
    {
        public float duration = 5f;
    }

    public class Canvas : Behaviour
    {
        public bool overrideSorting;
        public string sortingLayerName = "Default";
        public int sortingOrder;
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
        public Vector3 point;

        public Transform transform { get { return collider.transform; } }
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest active axis-aligned box whose layer is in the mask, within maxDistance.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            float nearest = maxDistance;
            bool found = false;
            foreach (GameObject go in StandIn.sObjects.ToArray())
            {
                BoxCollider box = go.GetComponent<BoxCollider>();
                if (box == null || !go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0)
                    continue;
                Vector3 min = go.transform.position + box.center - box.size / 2;
                Vector3 max = min + box.size;
                float enter = 0f;
                float exit = nearest;
                for (int axis = 0; axis < 3 && enter <= exit; axis++)
                {
                    if (direction[axis] == 0)
                    {
                        if (origin[axis] < min[axis] || origin[axis] > max[axis])
                            exit = -1f;
                        continue;
                    }
                    float t1 = (min[axis] - origin[axis]) / direction[axis];
                    float t2 = (max[axis] - origin[axis]) / direction[axis];
                    enter = System.Math.Max(enter, System.Math.Min(t1, t2));
                    exit = System.Math.Min(exit, System.Math.Max(t1, t2));
                }
                if (enter <= exit)
                {
                    nearest = enter;
                    hitInfo = new RaycastHit { collider = box, distance = enter, point = origin + direction * enter };
                    found = true;
                }
            }
            return found;
        }
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;

        public void PlayDelayed(float delay) { }
    }

    public class WaitForSeconds
    {
        internal readonly float mSeconds;

        public WaitForSeconds(float seconds) { mSeconds = seconds; }
    }

    public static class RectTransformUtility
    {
        /// <summary>
        /// A screen-space canvas of the screen's size: its local point is the screen point minus half
        /// the screen.
        /// </summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = screenPoint - new Vector2(Screen.width / 2f, Screen.height / 2f);
            return true;
        }

        /// <summary>
        /// An orthographic camera looking down +z: world units scale by the screen height over the
        /// camera's view height, around the screen's centre.
        /// </summary>
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            float pixelsPerUnit = Screen.height / (2f * cam.orthographicSize);
            Vector3 offset = (worldPoint - cam.transform.position) * pixelsPerUnit;
            return new Vector2(Screen.width / 2f + offset.x, Screen.height / 2f + offset.y);
        }
    }
}
