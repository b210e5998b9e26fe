// A stand-in for the part of the Unity engine that plays the frames: not Unity's API, the host's
// surface to feed the keys, play a frame and build a scene when one is loaded.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static int pending = -1;
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        // Builds scene n when a LoadScene(n) takes effect; set by the host.
        public static System.Action<int> BuildScene;
        public static int scene { get; private set; }

        // What Input answers until the next call: the Horizontal axis and the keys pressed.
        public static void SetInput(float horizontal, params string[] keys)
        {
            Input.horizontal = horizontal;
            Input.keys = keys;
        }

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>().Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            Physics(deltaTime);
            foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>().Where(b => b.started))
                Call(b, "Update");
            objects.RemoveAll(o => o.gone);
            if (pending < 0)
                return;
            objects.RemoveAll(o => !o.kept);
            scene = pending;
            pending = -1;
            BuildScene(scene);
        }

        static void Physics(float deltaTime)
        {
            Collider2D[] colliders = Object.FindObjectsOfType<Collider2D>();
            foreach (Rigidbody2D rb in Object.FindObjectsOfType<Rigidbody2D>())
            {
                Transform t = rb.transform;
                Collider2D own = rb.GetComponent<Collider2D>();
                float above = t.position.y;
                rb.velocity.y -= 9.81f * rb.gravityScale * deltaTime;
                t.position += new Vector3(rb.velocity.x, rb.velocity.y, 0) * deltaTime;
                // A falling solid body whose center was above a solid collider's top comes to rest on it.
                foreach (Collider2D c in colliders)
                {
                    float top = c.bounds.center.y + c.bounds.size.y / 2;
                    if (own != null && !own.isTrigger && !c.isTrigger && c != own && rb.velocity.y <= 0 && above >= top && Overlap(own.bounds, c.bounds))
                    {
                        t.position = new Vector3(t.position.x, top + t.localScale.y / 2, t.position.z);
                        rb.velocity.y = 0;
                    }
                }
            }

            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (!(a.isTrigger || b.isTrigger) || a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null || !Overlap(a.bounds, b.bounds))
                        continue;
                    now.Add((a, b));
                    string message = touching.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                    foreach (MonoBehaviour s in a.gameObject.components.OfType<MonoBehaviour>())
                        Call(s, message, b);
                    foreach (MonoBehaviour s in b.gameObject.components.OfType<MonoBehaviour>())
                        Call(s, message, a);
                }
            touching = now;
        }

        internal static bool Overlap(Bounds a, Bounds b) => System.Math.Abs(a.center.x - b.center.x) < (a.size.x + b.size.x) / 2
            && System.Math.Abs(a.center.y - b.center.y) < (a.size.y + b.size.y) / 2;

        // Engine messages are found by name, private ones too; an exception is logged and the frame goes on.
        static void Call(MonoBehaviour b, string name, params object[] args)
        {
            try
            {
                b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }
}
