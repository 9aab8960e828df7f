// Stand-in for Unity's player loop and physics callbacks: the host (example/ or tests) runs the frames and says which bodies touch.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<GameObject, float> dying = new Dictionary<GameObject, float>();

        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            objects.Remove(prefab);
            return prefab;
        }

        public static void Clear()
        {
            objects.Clear();
            dying.Clear();
        }

        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            var scene = objects.ToArray();
            foreach (var script in Scripts(scene).Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (var script in Scripts(scene).Where(s => s.started))
                Send(script, "Update");
            foreach (var obj in dying.Where(d => d.Value <= Time.time).Select(d => d.Key).ToList())
            {
                objects.Remove(obj);
                dying.Remove(obj);
            }
        }

        public static void Touch(GameObject a, GameObject b)
        {
            // This stub sends contact messages for any pair, whereas Unity sends them only when at
            // least one of the two bodies has a Rigidbody2D.
            if (Trigger(a, b))
                Contact(a, b, "OnTriggerEnter2D", other => other.GetComponent<Collider2D>());
            else
                Contact(a, b, "OnCollisionEnter2D", other => new Collision2D(other));
        }

        public static void Leave(GameObject a, GameObject b)
        {
            // When either body is a trigger, leaving sends nothing in this stub, while Unity sends
            // OnTriggerExit2D.
            if (!Trigger(a, b))
                Contact(a, b, "OnCollisionExit2D", other => new Collision2D(other));
        }

        internal static void Destroy(GameObject obj, float t)
        {
            var due = Time.time + t;
            if (!dying.TryGetValue(obj, out var earlier) || due < earlier)
                dying[obj] = due;
        }

        static bool Trigger(GameObject a, GameObject b) =>
            a.GetComponent<Collider2D>().isTrigger || b.GetComponent<Collider2D>().isTrigger;

        static void Contact(GameObject a, GameObject b, string message, Func<GameObject, object> about)
        {
            if (!a.activeSelf || !b.activeSelf)
                return;
            foreach (var script in Scripts(new[] { a }).ToList())
                Send(script, message, about(b));
            foreach (var script in Scripts(new[] { b }).ToList())
                Send(script, message, about(a));
        }

        static IEnumerable<MonoBehaviour> Scripts(IEnumerable<GameObject> scene) =>
            scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>());

        static void Send(MonoBehaviour script, string method, params object[] args)
        {
            var found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (found != null && found.GetParameters().Length == args.Length)
                found.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
