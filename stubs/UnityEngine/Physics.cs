// Stand-in for the Unity engine, which can't be had here: 2D bodies and box colliders. No forces: a
// body goes where MovePosition puts it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 position
        {
            get => transform.position;
            set => transform.position = value;
        }

        public void MovePosition(Vector2 position) => this.position = position;
    }

    /// <summary>A box of size, set off from its object's pivot by offset, turned with the object.</summary>
    public class BoxCollider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;
    }

    public class Collision2D
    {
        public BoxCollider2D collider { get; internal set; }
    }

    /// <summary>
    /// After a frame's moves, calls OnCollisionEnter2D on both objects once for each new touch of
    /// two enabled boxes, one of them on an object with a Rigidbody2D.
    /// </summary>
    static class Physics
    {
        internal static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        internal static void Contacts()
        {
            var boxes = Engine.scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<BoxCollider2D>()).ToList();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider2D a = boxes[i], b = boxes[j];
                    if (!a.enabled || !b.enabled || a.gameObject == b.gameObject || !Overlap(a, b)) continue;
                    if (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    Send(a.gameObject, b);
                    Send(b.gameObject, a);
                }
            }
            touching = now;
        }

        static void Send(GameObject g, BoxCollider2D other)
        {
            foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Call(b, "OnCollisionEnter2D", new Collision2D { collider = other });
            }
        }

        /// <summary>Two turned boxes touch unless one of their four edge directions separates them.</summary>
        static bool Overlap(BoxCollider2D a, BoxCollider2D b)
        {
            var (centreA, axisA) = Place(a);
            var (centreB, axisB) = Place(b);
            foreach (var n in new[] { axisA, Normal(axisA), axisB, Normal(axisB) })
            {
                float apart = MathF.Abs((centreB.x - centreA.x) * n.x + (centreB.y - centreA.y) * n.y);
                if (apart > Reach(a, axisA, n) + Reach(b, axisB, n)) return false;
            }
            return true;
        }

        static (Vector2, Vector2) Place(BoxCollider2D box)
        {
            float turn = box.transform.eulerAngles.z * MathF.PI / 180, cos = MathF.Cos(turn), sin = MathF.Sin(turn);
            var p = box.transform.position;
            return (new Vector2(p.x + cos * box.offset.x - sin * box.offset.y, p.y + sin * box.offset.x + cos * box.offset.y), new Vector2(cos, sin));
        }

        static Vector2 Normal(Vector2 axis) => new Vector2(-axis.y, axis.x);

        /// <summary>How far the box reaches from its centre along n.</summary>
        static float Reach(BoxCollider2D box, Vector2 axis, Vector2 n) =>
            box.size.x / 2 * MathF.Abs(axis.x * n.x + axis.y * n.y) + box.size.y / 2 * MathF.Abs(axis.x * n.y - axis.y * n.x);
    }
}
