// Stand-in for the Unity engine's vector math (Vector2, Vector3, Quaternion, Matrix4x4), which
// can't run here: only what the scripts, the example and the tests use.
using System;
using System.Globalization;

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

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z);
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		/// <summary>A turn of angle degrees about axis.</summary>
		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			double half = angle * Math.PI / 360;
			double scale = Math.Sin(half) / Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			return new Quaternion((float)(axis.x * scale), (float)(axis.y * scale), (float)(axis.z * scale), (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var turned = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(turned.x, turned.y, turned.z);
		}

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", x, y, z, w);
	}

	/// <summary>Translation, rotation and scale, applied in that order from the outside in.</summary>
	public struct Matrix4x4
	{
		/// <summary>
		/// Unity's Matrix4x4 holds sixteen free entries and can multiply matrices; this stub keeps
		/// only TRS parts, so it can hold only matrices built by TRS.
		/// </summary>
		Vector3 translation, scale;
		Quaternion rotation;

		public static Matrix4x4 identity => TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { translation = pos, rotation = q, scale = s };

		public Vector3 MultiplyPoint(Vector3 point) => translation + rotation * new Vector3(point.x * scale.x, point.y * scale.y, point.z * scale.z);
	}
}
