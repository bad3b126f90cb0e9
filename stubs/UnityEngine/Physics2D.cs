// Stand-in for Unity's 2D physics: box colliders, bodies that fall under gravity and land on solid
// boxes, and the trigger and collision messages of box overlaps. Plain and small; not Unity's.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        internal float Left => transform.position.x - size.x / 2;
        internal float Right => transform.position.x + size.x / 2;
        internal float Bottom => transform.position.y - size.y / 2;
        internal float Top => transform.position.y + size.y / 2;
    }

    public class Rigidbody2D : Component
    {
        public bool isKinematic;
        public Vector2 velocity;
        internal float lastBottom = float.NaN;

        /// <summary>A force applied for one 0.02 s physics step to a body of mass 1.</summary>
        public void AddForce(Vector2 force) => velocity = new Vector2(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public static class Physics2D
    {
        public const float gravity = 9.81f;
        internal static readonly HashSet<(BoxCollider2D a, BoxCollider2D b, bool trigger)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D, bool)>();

        static List<BoxCollider2D> Colliders() =>
            Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider2D>()).Where(c => c.enabled).ToList();

        /// <summary>
        /// Moves each non-kinematic body under gravity, sets it on top of a solid box it falls
        /// onto, then sends the Enter, Stay and Exit messages of the overlaps that start, last and end.
        /// </summary>
        internal static void Step(float dt)
        {
            var colliders = Colliders();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D, bool)>();
            foreach (var body in Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody2D>()).Where(r => r != null).ToList())
            {
                var box = body.GetComponent<BoxCollider2D>();
                if (box == null || !colliders.Contains(box)) continue;
                if (!body.isKinematic)
                {
                    body.velocity = new Vector2(body.velocity.x, body.velocity.y - gravity * dt);
                    body.transform.position += new Vector3(body.velocity.x * dt, body.velocity.y * dt);
                    if (!box.isTrigger && body.velocity.y <= 0)
                        foreach (var solid in colliders.Where(c => c != box && !c.isTrigger && c.Left < box.Right && box.Left < c.Right))
                            if (box.Bottom < solid.Top && body.lastBottom >= solid.Top - 0.01f)
                            {
                                body.transform.position += new Vector3(0, solid.Top - box.Bottom);
                                body.velocity = new Vector2(body.velocity.x, 0);
                            }
                }
                body.lastBottom = box.Bottom;
                const float e = 1e-3f;
                foreach (var other in colliders.Where(c => c != box && c.Left <= box.Right + e && box.Left <= c.Right + e && c.Bottom <= box.Top + e && box.Bottom <= c.Top + e))
                    now.Add((box, other, box.isTrigger || other.isTrigger));
            }
            foreach (var c in contacts.Except(now).ToList()) Send(c, "Exit");
            foreach (var c in now.Except(contacts).ToList()) Send(c, "Enter");
            foreach (var c in now) Send(c, "Stay");
            contacts.Clear();
            contacts.UnionWith(now);
        }

        static void Send((BoxCollider2D a, BoxCollider2D b, bool trigger) c, string when)
        {
            foreach (var (self, other) in new[] { (c.a, c.b), (c.b, c.a) })
                foreach (var m in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                    if (c.trigger) Engine.Call(m, "OnTrigger" + when + "2D", other);
                    else Engine.Call(m, "OnCollision" + when + "2D", new Collision2D { gameObject = other.gameObject });
        }
    }
}
