// A stand-in for the Unity engine: simple box physics. Bodies move by gravity, forces and velocity;
// a dynamic body's solid box is pushed out of other solid boxes; overlaps with a trigger send
// OnTriggerEnter2D and OnTriggerStay2D.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D { Force }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
        public float mass = 1f;
        public float gravityScale = 1f;
        public bool isKinematic;
        internal Vector2 force;

        public void AddForce(Vector2 force, ForceMode2D mode) { this.force += force; }
    }

    public class Collider2D : Component
    {
        public bool isTrigger;
        public Vector2 offset;
        public virtual Bounds bounds { get { return new Bounds(transform.position + (Vector3)offset, new Vector3(0, 0, 0)); } }

        internal Rigidbody2D attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                    if (t.gameObject.GetComponent<Rigidbody2D>() != null) return t.gameObject.GetComponent<Rigidbody2D>();
                return null;
            }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public override Bounds bounds
        {
            // Ignores rotation and the parents' scale; Unity's bounds enclose the rotated box at
            // its full world scale.
            get { return new Bounds(transform.position + (Vector3)offset, new Vector3(size.x * Mathf.Abs(transform.localScale.x), size.y * Mathf.Abs(transform.localScale.y), 0)); }
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public float distance;
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        /// <summary>Contact friction: a body resting on a box loses this share of the speed it pressed in with, along the box.</summary>
        const float atrito = 0.4f;
        static HashSet<(Collider2D, Collider2D)> tocando = new HashSet<(Collider2D, Collider2D)>();

        internal static void Clear() { tocando.Clear(); }

        /// <summary>The nearest collider box, triggers included, that the ray meets within the distance.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = float.PositiveInfinity)
        {
            Vector2 d = direction.normalized;
            RaycastHit2D melhor = new RaycastHit2D { distance = float.PositiveInfinity };
            foreach (Collider2D c in Engine.Active<Collider2D>())
            {
                Bounds b = c.bounds;
                float perto = 0, longe = float.PositiveInfinity;
                if (!Slab(origin.x, d.x, b.min.x, b.max.x, ref perto, ref longe) || !Slab(origin.y, d.y, b.min.y, b.max.y, ref perto, ref longe)) continue;
                if (longe > 0 && perto <= longe && perto <= distance && perto < melhor.distance)
                    melhor = new RaycastHit2D { collider = c, distance = perto };
            }
            return melhor;
        }

        static bool Slab(float o, float d, float min, float max, ref float perto, ref float longe)
        {
            if (Mathf.Abs(d) < 1e-6f) return o > min && o < max;
            float t1 = (min - o) / d, t2 = (max - o) / d;
            perto = Mathf.Max(perto, Mathf.Min(t1, t2));
            longe = Mathf.Min(longe, Mathf.Max(t1, t2));
            return true;
        }

        static bool Sobrepoe(Bounds a, Bounds b)
        {
            return a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y;
        }

        internal static void Simulate(float dt)
        {
            List<Rigidbody2D> corpos = Engine.Active<Rigidbody2D>();
            foreach (Rigidbody2D rb in corpos)
            {
                if (!rb.isKinematic) rb.velocity += (gravity * rb.gravityScale + rb.force / rb.mass) * dt;
                rb.force = new Vector2(0, 0);
                rb.transform.position += (Vector3)(rb.velocity * dt);
                rb.transform.eulerAngles += new Vector3(0, 0, rb.angularVelocity * dt);
            }
            List<Collider2D> colisores = Engine.Active<Collider2D>();
            Dictionary<Collider2D, Rigidbody2D> corpoDe = colisores.ToDictionary(c => c, c => c.attachedRigidbody);
            // Solid contacts only move and slow the body; no OnCollisionEnter2D or
            // OnCollisionStay2D is sent, unlike Unity.
            foreach (Rigidbody2D rb in corpos.Where(r => !r.isKinematic))
                foreach (Collider2D c in rb.gameObject.components.OfType<Collider2D>().Where(c => !c.isTrigger))
                    foreach (Collider2D outro in colisores.Where(o => !o.isTrigger && corpoDe[o] != rb))
                        Empurra(rb, c.bounds, outro.bounds);

            List<Bounds> caixas = colisores.Select(c => c.bounds).ToList();
            HashSet<(Collider2D, Collider2D)> agora = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colisores.Count; i++)
                for (int j = i + 1; j < colisores.Count; j++)
                {
                    Collider2D a = colisores[i], b = colisores[j];
                    Rigidbody2D ra = corpoDe[a], rb = corpoDe[b];
                    if ((a.isTrigger || b.isTrigger) && (ra != null || rb != null) && ra != rb && Sobrepoe(caixas[i], caixas[j]))
                        agora.Add((a, b));
                }
            foreach ((Collider2D a, Collider2D b) in agora)
            {
                if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) continue;
                if (!tocando.Contains((a, b)))
                {
                    Engine.SendAll(a.gameObject, "OnTriggerEnter2D", b);
                    Engine.SendAll(b.gameObject, "OnTriggerEnter2D", a);
                }
                Engine.SendAll(a.gameObject, "OnTriggerStay2D", b);
                Engine.SendAll(b.gameObject, "OnTriggerStay2D", a);
            }
            // Pairs that stop overlapping just drop out of the set; no OnTriggerExit2D is sent,
            // unlike Unity.
            tocando = agora;
        }

        /// <summary>Pushes the body out along the shallower axis and stops it on that axis.</summary>
        static void Empurra(Rigidbody2D rb, Bounds a, Bounds b)
        {
            if (!Sobrepoe(a, b)) return;
            float dx = Mathf.Min(a.max.x - b.min.x, b.max.x - a.min.x), dy = Mathf.Min(a.max.y - b.min.y, b.max.y - a.min.y);
            if (dx < dy)
            {
                rb.transform.position += new Vector3(a.center.x < b.center.x ? -dx : dx, 0, 0);
                rb.velocity = new Vector2(0, rb.velocity.y);
            }
            else
            {
                rb.transform.position += new Vector3(0, a.center.y < b.center.y ? -dy : dy, 0);
                float perda = atrito * Mathf.Abs(rb.velocity.y);
                float vx = rb.velocity.x > 0 ? Mathf.Max(0, rb.velocity.x - perda) : Mathf.Min(0, rb.velocity.x + perda);
                rb.velocity = new Vector2(vx, 0);
            }
        }
    }
}
