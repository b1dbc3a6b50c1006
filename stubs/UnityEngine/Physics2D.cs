// A plain stand-in for the Unity engine's 2D physics: bodies move by their velocity and stop at
// solid colliders, triggers tell both objects when a body enters them, and rays find the nearest
// collider. Colliders are axis-aligned boxes around their object's position.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Overlaps(Vector3 at, BoxCollider2D other)
        {
            Vector3 there = other.transform.position;
            return System.Math.Abs(at.x - there.x) < (size.x + other.size.x) / 2
                && System.Math.Abs(at.y - there.y) < (size.y + other.size.y) / 2;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class Physics2D
    {
        const float step = 0.02f;
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        internal static void Step()
        {
            BoxCollider2D[] colliders = Object.FindObjectsOfType<BoxCollider2D>();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
            {
                BoxCollider2D own = body.GetComponent<BoxCollider2D>();
                Vector3 position = body.transform.position;
                // Each axis on its own, so a body slides along a wall it cannot enter.
                Vector3 moved = new Vector3(position.x + body.velocity.x * step, position.y, position.z);
                if (!Blocked(own, moved, colliders))
                    position = moved;
                moved = new Vector3(position.x, position.y + body.velocity.y * step, position.z);
                if (!Blocked(own, moved, colliders))
                    position = moved;
                body.transform.position = position;

                if (own == null || !own.enabled)
                    continue;
                foreach (BoxCollider2D trigger in colliders)
                {
                    if (trigger == own || !trigger.enabled || !trigger.isTrigger || !own.Overlaps(position, trigger))
                        continue;
                    now.Add((own, trigger));
                    if (!touching.Contains((own, trigger)))
                    {
                        Tell(own, trigger);
                        Tell(trigger, own);
                    }
                }
            }
            touching = now;
        }

        static bool Blocked(BoxCollider2D own, Vector3 at, BoxCollider2D[] colliders)
        {
            if (own == null || !own.enabled || own.isTrigger)
                return false;
            foreach (BoxCollider2D other in colliders)
                if (other != own && other.enabled && !other.isTrigger && own.Overlaps(at, other))
                    return true;
            return false;
        }

        static void Tell(Collider2D receiver, Collider2D other)
        {
            foreach (MonoBehaviour script in receiver.gameObject.components.FindAll(c => c is MonoBehaviour))
                Engine.Send(script, "OnTriggerEnter2D", other);
        }

        // The nearest enabled collider that the ray enters within distance; colliders that hold
        // the origin are passed over.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            RaycastHit2D hit = new RaycastHit2D();
            float nearest = distance;
            foreach (BoxCollider2D box in Object.FindObjectsOfType<BoxCollider2D>())
            {
                Vector3 centre = box.transform.position;
                float enter = 0, exit = nearest;
                if (box.enabled && Slab(origin.x, direction.x, centre.x, box.size.x / 2, ref enter, ref exit)
                    && Slab(origin.y, direction.y, centre.y, box.size.y / 2, ref enter, ref exit) && enter > 0)
                {
                    nearest = enter;
                    hit.collider = box;
                }
            }
            return hit;
        }

        // Narrows the span [enter, exit] of the ray to where it lies between one axis' sides of a
        // box, and tells whether any of it is left.
        static bool Slab(float origin, float direction, float centre, float half, ref float enter, ref float exit)
        {
            if (direction == 0)
                return System.Math.Abs(origin - centre) < half;
            float a = (centre - half - origin) / direction;
            float b = (centre + half - origin) / direction;
            enter = System.Math.Max(enter, System.Math.Min(a, b));
            exit = System.Math.Min(exit, System.Math.Max(a, b));
            return enter <= exit;
        }
    }
}
