// Stand-in for the Unity engine's physics (not Unity's code): boxes from position and localScale, a
// plain step for rigidbodies, and the collision and trigger messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public bool useGravity = true;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        internal bool Overlaps(Collider other)
        {
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(transform.position[i] - other.transform.position[i]) >= (transform.localScale[i] + other.transform.localScale[i]) / 2 - 1e-4)
                {
                    return false;
                }
            }
            return true;
        }
    }

    public class BoxCollider : Collider
    {
    }

    public class Collision
    {
        /// <summary>
        /// Carries only the other object, unlike Unity's Collision, which also gives contacts and
        /// relative velocity.
        /// </summary>
        public GameObject gameObject;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>(), inside = new HashSet<(Collider, Collider)>();

        internal static void Clear()
        {
            touching.Clear();
            inside.Clear();
        }

        // Moves each body one axis at a time; a body that would overlap a solid collider stops short
        // of it on that axis.
        internal static void Step()
        {
            var colliders = GameObject.all.SelectMany(g => g.components).OfType<Collider>().Where(c => c.enabled).ToList();
            var contacts = new HashSet<(Collider, Collider)>();
            var overlaps = new HashSet<(Collider, Collider)>();
            foreach (var body in colliders.Where(c => c.GetComponent<Rigidbody>() != null))
            {
                var rb = body.GetComponent<Rigidbody>();
                if (!rb.isKinematic && rb.useGravity)
                {
                    rb.velocity = rb.velocity + gravity * Engine.dt;
                }
                for (int i = 0; i < 3 && !rb.isKinematic; i++)
                {
                    Vector3 p = body.transform.position, v = rb.velocity;
                    p[i] += v[i] * Engine.dt;
                    body.transform.position = p;
                    foreach (var other in colliders)
                    {
                        if (v[i] != 0 && other != body && !other.isTrigger && body.Overlaps(other))
                        {
                            p[i] = other.transform.position[i] - Math.Sign(v[i]) * (body.transform.localScale[i] + other.transform.localScale[i]) / 2;
                            body.transform.position = p;
                            v[i] = 0;
                            rb.velocity = v;
                            contacts.Add((body, other));
                        }
                    }
                }
                overlaps.UnionWith(colliders.Where(c => c.isTrigger && c != body && body.Overlaps(c)).Select(c => (body, c)));
            }
            // Only OnCollisionEnter is sent for solid contacts; Unity also sends OnCollisionStay
            // and OnCollisionExit.
            foreach (var (a, b) in contacts.Except(touching))
            {
                Tell("OnCollisionEnter", a, b);
            }
            foreach (var (a, b) in overlaps)
            {
                Tell(inside.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter", a, b);
            }
            foreach (var (a, b) in inside.Except(overlaps))
            {
                Tell("OnTriggerExit", a, b);
            }
            touching = contacts;
            inside = overlaps;
        }

        // Every behaviour of each object hears of the other.
        static void Tell(string message, Collider a, Collider b)
        {
            foreach (var (self, other) in new[] { (a, b), (b, a) })
            {
                foreach (var c in self.gameObject.components.ToList())
                {
                    Engine.Send(c, message, message == "OnCollisionEnter" ? new Collision { gameObject = other.gameObject } : other);
                }
            }
        }
    }
}
