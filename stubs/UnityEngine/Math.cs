// Stand-in for the Unity engine, which can't be had here: vectors, colours and random numbers, as
// far as src/ and host/ use them.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>Moves at most maxDistanceDelta toward target, never past it; a negative one moves away.</summary>
        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            float dx = target.x - current.x, dy = target.y - current.y;
            float distance = MathF.Sqrt(dx * dx + dy * dy);
            if (distance <= maxDistanceDelta || distance == 0) return target;
            return new Vector2(current.x + dx / distance * maxDistanceDelta, current.y + dy / distance * maxDistanceDelta);
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>Only the turn about z, the one a 2D game has.</summary>
    public struct Quaternion
    {
        public float z;

        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed) => generator = new System.Random(seed);

        /// <summary>From minInclusive up to maxExclusive, left out; minInclusive when the range is empty.</summary>
        public static int Range(int minInclusive, int maxExclusive) =>
            minInclusive < maxExclusive ? generator.Next(minInclusive, maxExclusive) : minInclusive;
    }
}
