// A stand-in for the Unity engine: only the members that the game's scripts call, in the shapes
// they call them. Host.cs plays the frames.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public Vector3 normalized => x == 0 && y == 0 && z == 0 ? this : this * (1 / (float)System.Math.Sqrt(x * x + y * y + z * z));
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 down => new Vector2(0, -1);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Bounds
    {
        public Vector3 center, size;
    }

    public struct LayerMask
    {
        int value;
        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public enum KeyCode { Z }

    public class SerializeField : System.Attribute { }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public static class Input
    {
        internal static float horizontal;
        internal static string[] keys = new string[0];
        public static float GetAxis(string axisName) => axisName == "Horizontal" ? horizontal : 0;
        /// <summary>
        /// Stays true in every frame while the key is in the list SetInput gave, unlike Unity,
        /// where GetKeyDown is true only in the frame the key goes down.
        /// </summary>
        public static bool GetKeyDown(string name) => keys.Contains(name);
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLower());
    }

    public class Object
    {
        public static void Destroy(GameObject obj)
        {
            if (obj != null)
                obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(GameObject target) => target.kept = true;

        public static GameObject Instantiate(GameObject original) => Instantiate(original, original.transform.position, Quaternion.identity);

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The copy is always active, gets no children and ignores the rotation, unlike Unity,
            // which clones the original's active state and its whole hierarchy and applies the
            // rotation.
            GameObject copy = new GameObject(original.name) { tag = original.tag, layer = original.layer };
            copy.components = original.components.Select(c => c.Copy(copy)).ToList();
            // Fields that referred to the original refer to the copy.
            foreach (Component c in copy.components)
                foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (f.GetValue(c) == original)
                        f.SetValue(c, copy);
            copy.transform.position = position;
            return copy;
        }

        // Components of the active objects.
        public static T[] FindObjectsOfType<T>() where T : Component => Host.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public int layer;
        internal bool destroyed, kept;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public GameObject gameObject => this;
        public Transform transform => (Transform)components[0];
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal bool gone => destroyed || transform.parent != null && transform.parent.gameObject.gone;

        public void SetActive(bool value) => activeSelf = value;
        public bool CompareTag(string tag) => this.tag == tag;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        public static GameObject Find(string name) => Host.objects.Find(o => o.name == name && o.activeInHierarchy);
        public static GameObject FindGameObjectWithTag(string tag) => Host.objects.Find(o => o.tag == tag && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component Copy(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        Vector3 local;
        Transform up;
        public Vector3 localScale = new Vector3(1, 1, 1);

        // A child's position follows its parent's.
        public Vector3 position
        {
            // Parent rotation and scale are ignored, unlike Unity, where a child's world position
            // is its local position transformed by the parent's scale and rotation.
            get => up == null ? local : up.position + local;
            set => local = up == null ? value : value - up.position;
        }

        public Transform parent
        {
            get => up;
            set
            {
                Vector3 world = position;
                up = value;
                position = world;
            }
        }

        public void Translate(Vector3 translation) => position += translation;
    }

    public class SpriteRenderer : Component
    {
        public bool flipX;
    }

    public class Animator : Component
    {
        Dictionary<string, int> integers = new Dictionary<string, int>();
        public void SetInteger(string name, int value) => integers[name] = value;
        public int GetInteger(string name) => integers.GetValueOrDefault(name);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
    }

    public class Collider2D : Component
    {
        public bool isTrigger;
        // A 1 x 1 box at the object's position, scaled by its localScale.
        public Bounds bounds => new Bounds { center = transform.position, size = transform.localScale };
    }

    public class BoxCollider2D : Collider2D { }

    public class Camera : Component
    {
        public float orthographicSize = 5;
    }

    public static class Physics2D
    {
        // Whether a collider on a layer in the mask lies in the box moved by distance along direction.
        public static bool BoxCast(Vector2 origin, Vector2 size, float angle, Vector2 direction, float distance, int layerMask)
        {
            Vector3 center = new Vector3(origin.x + direction.x * distance, origin.y + direction.y * distance, 0);
            // The angle is ignored and only the box at the end of the cast is tested, unlike
            // Unity, which sweeps the rotated box over the whole distance and returns a hit rather
            // than a bool.
            return Object.FindObjectsOfType<Collider2D>().Any(c => (layerMask & 1 << c.gameObject.layer) != 0
                && Host.Overlap(new Bounds { center = center, size = new Vector3(size.x, size.y, 0) }, c.bounds));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Host.pending = sceneBuildIndex;
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.Component
    {
        public string text = "";
    }
}
