// Stand-in for the game engine's vector and rotation types, not the engine: the math is System.Numerics'.
// Rotations follow the engine's convention: degrees, and a turn about Y carries forward (Z) toward X.
using System;
using N = System.Numerics.Vector3;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);

        public static implicit operator N(Vector3 v) => new N(v.x, v.y, v.z);
        public static implicit operator Vector3(N v) => new Vector3(v.X, v.Y, v.Z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => N.Add(a, b);
        public static Vector3 operator -(Vector3 a, Vector3 b) => N.Subtract(a, b);
        public static Vector3 operator *(Vector3 a, float d) => N.Multiply(a, d);
        public static float Distance(Vector3 a, Vector3 b) => N.Distance(a, b);

        public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
    }

    public struct Quaternion
    {
        internal System.Numerics.Quaternion q;

        public static Quaternion identity => new Quaternion { q = System.Numerics.Quaternion.Identity };

        public static Quaternion Euler(Vector3 degrees)
        {
            var r = N.Multiply(degrees, MathF.PI / 180);
            return new Quaternion { q = System.Numerics.Quaternion.CreateFromYawPitchRoll(r.Y, r.X, r.Z) };
        }
    }
}
