// Stand-in for Unity's 2D physics: box and circle colliders as axis-aligned shapes, trigger enter messages, a layer collision matrix,
// and rigid bodies moved by velocity and gravity each fixed step.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Runs one fixed step over Engine.all: it moves each active object's Rigidbody2D by gravity
    /// and velocity, then tests each pair of enabled colliders on different objects as boxes or
    /// circles. OnTriggerEnter2D goes both ways, only for pairs that were not overlapping in the
    /// step before.
    /// </summary>
    public class Collider2D : Behaviour
    {
        public Vector2 offset;
        internal virtual (Vector2 min, Vector2 max, bool circle) Shape() => (transform.TransformPoint(offset), transform.TransformPoint(offset), false);
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        internal override (Vector2 min, Vector2 max, bool circle) Shape()
        {
            Vector3 c = transform.TransformPoint(offset), s = transform.lossyScale;
            Vector2 h = new Vector2(Mathf.Abs(size.x * s.x) / 2, Mathf.Abs(size.y * s.y) / 2);
            return ((Vector2)c - h, (Vector2)c + h, false);
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override (Vector2 min, Vector2 max, bool circle) Shape()
        {
            Vector3 c = transform.TransformPoint(offset), s = transform.lossyScale;
            float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y));
            return ((Vector2)c - new Vector2(r, r), (Vector2)c + new Vector2(r, r), true);
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1f, mass = 1f;
        public void AddForce(Vector2 force) => velocity += force / mass * Time.fixedDeltaTime;
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();

        /// <summary>The project's layer collision matrix: pairs of layers whose colliders never touch.</summary>
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            if (ignore) { ignored.Add((layer1, layer2)); ignored.Add((layer2, layer1)); }
            else { ignored.Remove((layer1, layer2)); ignored.Remove((layer2, layer1)); }
        }

        internal static void Step(float dt)
        {
            foreach (GameObject go in Engine.all.ToArray())
            {
                Rigidbody2D rb = go.GetComponent<Rigidbody2D>();
                if (rb == null || !go.activeInHierarchy) continue;
                rb.velocity += gravity * rb.gravityScale * dt;
                go.transform.position += (Vector3)(rb.velocity * dt);
            }
            var cols = Engine.all.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.enabled).ToList();
            var shapes = cols.Select(c => c.Shape()).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    // Any overlapping pair gets the message and bodies never collide or push
                    // apart, unlike Unity, which needs a trigger collider and a Rigidbody2D and
                    // otherwise resolves the contact.
                    if (cols[i].gameObject == cols[j].gameObject || ignored.Contains((cols[i].gameObject.layer, cols[j].gameObject.layer)) || !Overlap(shapes[i], shapes[j])) continue;
                    now.Add((cols[i], cols[j]));
                    if (touching.Contains((cols[i], cols[j]))) continue;
                    Enter(cols[i], cols[j]);
                    Enter(cols[j], cols[i]);
                }
            touching = now;
        }

        static void Enter(Collider2D self, Collider2D other)
        {
            if (self == null || other == null || !self.gameObject.activeInHierarchy || !other.enabled) return;
            foreach (MonoBehaviour mb in self.gameObject.GetComponents<MonoBehaviour>())
            {
                var m = Engine.FindMethod(mb.GetType(), "OnTriggerEnter2D", 1);
                if (m != null) Engine.Call(mb, m, new object[] { other });
            }
        }

        static bool Overlap((Vector2 min, Vector2 max, bool circle) a, (Vector2 min, Vector2 max, bool circle) b)
        {
            if (a.circle && b.circle)
                return ((a.min + a.max) / 2 - (b.min + b.max) / 2).magnitude < (a.max.x - a.min.x + b.max.x - b.min.x) / 2;
            if (a.circle || b.circle)
            {
                var (c, box) = a.circle ? (a, b) : (b, a);
                Vector2 centre = (c.min + c.max) / 2;
                Vector2 near = new Vector2(Mathf.Clamp(centre.x, box.min.x, box.max.x), Mathf.Clamp(centre.y, box.min.y, box.max.y));
                return (centre - near).magnitude < (c.max.x - c.min.x) / 2;
            }
            return a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y;
        }
    }
}
