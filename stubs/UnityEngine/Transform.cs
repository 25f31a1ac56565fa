// Stand-in for the game engine's (UnityEngine's) transform hierarchy and vector math. The math is
// carried out by System.Numerics, in the engine's conventions (a matrix product A * B applies B first).
using System;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine
{
    public class Transform : Component
    {
        Transform mParent;
        internal readonly List<Transform> mChildren = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        /// <summary>Setting the parent keeps the world position and rotation.</summary>
        public Transform parent
        {
            get { return mParent; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            if ((object)mParent != null)
                mParent.mChildren.Remove(this);
            mParent = newParent;
            if ((object)newParent != null)
                newParent.mChildren.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
            }
        }

        public Vector3 position
        {
            get { return mParent == null ? localPosition : mParent.localToWorldMatrix.MultiplyPoint(localPosition); }
            set { localPosition = mParent == null ? value : mParent.worldToLocalMatrix.MultiplyPoint(value); }
        }

        public Quaternion rotation
        {
            get { return mParent == null ? localRotation : mParent.rotation * localRotation; }
            set { localRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                Matrix4x4 local = Matrix4x4.TRS(localPosition, localRotation, localScale);
                return mParent == null ? local : mParent.localToWorldMatrix * local;
            }
        }

        public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }

        public int childCount { get { return mChildren.Count; } }
        public Transform GetChild(int index) { return mChildren[index]; }

        public void DetachChildren()
        {
            foreach (Transform child in mChildren.ToArray())
                child.parent = null;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }

        public float this[int index] { get { return index == 0 ? x : index == 1 ? y : z; } }
        public float magnitude { get { return ((N.Vector3)this).Length(); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public static implicit operator N.Vector3(Vector3 v) { return new N.Vector3(v.x, v.y, v.z); }
        public static implicit operator Vector3(N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
        public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
    }

    public struct Quaternion
    {
        internal N.Quaternion q;

        public static Quaternion identity { get { return new Quaternion { q = N.Quaternion.Identity }; } }

        public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion { q = a.q * b.q }; }
        public static Vector3 operator *(Quaternion r, Vector3 v) { return N.Vector3.Transform(v, r.q); }
        public static Quaternion Inverse(Quaternion r) { return new Quaternion { q = N.Quaternion.Inverse(r.q) }; }

        /// <summary>The rotation whose z axis points along forward, with its y axis toward up.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            N.Vector3 z = N.Vector3.Normalize(forward);
            N.Vector3 x = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, z));
            N.Vector3 y = N.Vector3.Cross(z, x);
            N.Matrix4x4 basis = new N.Matrix4x4(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1);
            return new Quaternion { q = N.Quaternion.CreateFromRotationMatrix(basis) };
        }
    }

    public struct Matrix4x4
    {
        internal N.Matrix4x4 m;

        internal static Matrix4x4 TRS(Vector3 pos, Quaternion rot, Vector3 scale)
        {
            return new Matrix4x4 { m = N.Matrix4x4.CreateScale(scale) * N.Matrix4x4.CreateFromQuaternion(rot.q) * N.Matrix4x4.CreateTranslation(pos) };
        }

        public Matrix4x4 inverse
        {
            get
            {
                N.Matrix4x4 inv;
                N.Matrix4x4.Invert(m, out inv);
                return new Matrix4x4 { m = inv };
            }
        }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b) { return new Matrix4x4 { m = b.m * a.m }; }
        public Vector3 MultiplyPoint(Vector3 point) { return N.Vector3.Transform(point, m); }
        public Vector3 MultiplyVector(Vector3 vector) { return N.Vector3.TransformNormal(vector, m); }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public static class Mathf
    {
        public static float Min(float a, float b) { return Math.Min(a, b); }
    }
}
